/*
 * Main registers the two scene builders, queues scene 0 and runs one frame so the menu exists. It
 * then reads standard input until end of stream, applying each command before the next is read.
 * Held axes keep their value until changed, while a key press lasts a single frame. Only "run"
 * advances the game and prints its state, so "play", "key" and "hold" show nothing until a later
 * "run". The arena builder wires the same shared prefabs and sounds into several components, and
 * print reads those objects back by name and tag.
 */
using System;
using System.Linq;
using Assets.scripts;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start. The scenes are not written, so this does the host's part: it builds the menu (0) and
/// the arena (1) in code, reads one command a line and prints what the screen would show.
/// </summary>
public static class host {
	static readonly string[] axes = { "Horizontal", "Vertical", "Horizontal2", "Vertical2", "Shot1", "Shot2", "Fire3" };
	static readonly string help = "commands: play | hold AXIS VALUE (AXIS: " + string.Join(" ", axes) + ") | key | run N";

	public static void Main () {
		register();
		SceneManager.LoadScene(0);
		// LoadScene only records the index, so without this frame the scene list stays empty and
		// "play" finds nothing.
		Engine.Frame();
		string line;
		while ((line = Console.ReadLine()) != null) {
			// Runs of spaces collapse; a blank line gives no words, so the command is "" and the
			// help is printed.
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			string command = words.Length > 0 ? words[0] : "";
			if (command == "play" && words.Length == 1) {
				// Once the arena has loaded, "Play" no longer exists and the command does nothing.
				GameObject.Find("Play")?.GetComponent<playGame>().play();
			} else if (command == "key" && words.Length == 1) {
				Input.anyKey = true;
			} else if (command == "hold" && words.Length == 3 && axes.Contains(words[1]) && float.TryParse(words[2], out var value) && float.IsFinite(value)) {
				Input.axes[words[1]] = value;
			} else if (command == "run" && words.Length == 2 && uint.TryParse(words[1], out var frames)) {
				for (uint i = 0; i < frames; i++) {
					Engine.Frame();
					// Cleared after the first frame, so "key" then "run 5" reports a press on
					// frame one only.
					Input.anyKey = false;
				}
				print();
			} else {
				Console.WriteLine(help);
			}
		}
	}

	public static void register () {
		Engine.builders[0] = () => make("Play").AddComponent<playGame>();
		Engine.builders[1] = arena;
	}

	/// <summary>
	/// A prefab object stays out of the scene and is reached only through the component fields it
	/// is assigned to.
	/// </summary>
	static GameObject make (string name, float x = 0, float y = 0, string tag = "Untagged", bool prefab = false) {
		var gameObject = new GameObject(name, prefab) { tag = tag };
		gameObject.transform.position = new Vector3(x, y);
		return gameObject;
	}

	static GameObject player (string name, float x) {
		var gameObject = make(name, x, 0, "Player");
		gameObject.AddComponent<Rigidbody2D>();
		gameObject.AddComponent<CircleCollider2D>();
		gameObject.AddComponent<SpriteRenderer>();
		return gameObject;
	}

	/// <summary>
	/// This runs at the end of Frame, after the old scene is removed, so every component's Start
	/// waits for the next frame. The finish sound and the music are handed to both verifyLimits and
	/// timer.
	/// </summary>
	static void arena () {
		var music = make("Music").AddComponent<AudioSource>();
		music.Play();
		var finish = make("FinishSound").AddComponent<AudioSource>();

		var arena = make("Arena", tag: "Arena");
		var limits = arena.AddComponent<verifyLimits>();
		limits.som = finish;
		limits.arenaSom = music;
		arena.AddComponent<gravity>();

		var wave = make("Wave", tag: "Wave", prefab: true);
		wave.AddComponent<CircleCollider2D>();
		wave.AddComponent<grow>();
		wave.AddComponent<spawnerPlayer>();
		wave.AddComponent<waveType>().type = waveTypes.Circle;

		var player1 = player("Player1", -2);
		player1.AddComponent<controller>();
		var shot1 = player1.AddComponent<waveShot>();
		shot1.wave = wave;
		shot1.som = player1.AddComponent<AudioSource>();
		var player2 = player("Player2", 2);
		player2.AddComponent<Controller2>();
		var shot2 = player2.AddComponent<waveShot2>();
		shot2.wave = wave;
		shot2.som = player2.AddComponent<AudioSource>();

		var timer = make("Timer");
		timer.AddComponent<Text>();
		var clock = timer.AddComponent<timer>();
		clock.som = finish;
		clock.arenaSom = music;
		make("Finish").AddComponent<Text>();
		make("FinishPressKey").AddComponent<Text>();
		make("Reset").AddComponent<resetGame>().enabled = false;

		// Player 1's charge slots on the left, player 2's on the right.
		for (int i = 0; i < waveShot.maxCharges; i++) {
			// With i = 0 the slots sit at x = -7 and 7, with i = 1 at -8 and 8, moving outward
			// from the centre.
			make("Slot1", -7 - i, 4.5f, "HUDP1");
			make("Slot2", 7 + i, 4.5f, "HUDP2");
		}
		// One prefab is shared by both HUD components; its clones are what sprites() counts.
		var chargeOn = make("ChargeOn", prefab: true);
		chargeOn.AddComponent<SpriteRenderer>();
		make("Hud1").AddComponent<HudOn>().spriteOn = chargeOn;
		make("Hud2").AddComponent<Hud2On>().spriteOn = chargeOn;

		var particle = make("Particle", tag: "Particle", prefab: true);
		particle.AddComponent<Rigidbody2D>();
		particle.AddComponent<CircleCollider2D>().radius = 0.25f;
		var attract = particle.AddComponent<attractParticles>();
		// These sprites carry only names, which print and the tests compare.
		attract.player1Sprite = new Sprite { name = "player1" };
		attract.player2Sprite = new Sprite { name = "player2" };
		attract.otherSprite = new Sprite { name = "other" };
		// A new particle shows the unclaimed sprite until a player claims it.
		particle.AddComponent<SpriteRenderer>().sprite = attract.otherSprite;
		particle.AddComponent<waveCollision>();
		particle.AddComponent<removeOffArena>();
		particle.AddComponent<lifeTime>();
		make("Spawner").AddComponent<spawnObjects>().spawnableObject = particle;

		var wall = make("Wall", 0, 3);
		wall.AddComponent<CircleCollider2D>();
		wall.AddComponent<wall>();
		var cloud = make("Cloud", 5, 4);
		cloud.AddComponent<SpriteRenderer>();
		cloud.AddComponent<cloudTravel>();

		var releaser = make("Releaser");
		// Tagged "Wave" like the circle wave, so print tells the two apart only through waveType;
		// it starts at three times the normal size.
		var waveX = make("WaveX", tag: "Wave", prefab: true);
		waveX.transform.localScale = new Vector3(3, 3, 3);
		waveX.AddComponent<CircleCollider2D>();
		waveX.AddComponent<decraseSize>();
		// Set on the prefab, so every copy points at the releaser as well.
		waveX.AddComponent<spawnerPlayer>().spawner = releaser;
		waveX.AddComponent<waveType>().type = waveTypes.X;
		releaser.AddComponent<realeseParticles>().waveX = waveX;
	}

	/// <summary>How many charge sprites a player's HUD shows: player 1's slots are left of centre.</summary>
	public static int sprites (string player) {
		// Copies are named with "(Clone)" appended. Any name other than "Player1" counts the
		// clones at x ≥ 0, so it stands for player 2.
		return Engine.scene.Count(o => o.name == "ChargeOn(Clone)" && o.transform.position.x < 0 == (player == "Player1"));
	}

	static void print () {
		Console.WriteLine($"scene {Engine.loaded}, timeScale {Time.timeScale}");
		foreach (var name in new[] { "Timer", "Finish", "FinishPressKey" }) {
			var label = GameObject.Find(name)?.GetComponent<Text>();
			if (label != null) {
				Console.WriteLine($"{name}: {label.text}");
			}
		}
		foreach (var player in GameObject.FindGameObjectsWithTag("Player")) {
			// Player 1 carries waveShot and player 2 waveShot2; the ?? picks whichever is present.
			var charges = player.GetComponent<waveShot>()?.charges ?? player.GetComponent<waveShot2>().charges;
			Console.WriteLine($"{player.name} at {at(player)}, charges {charges}, charge sprites {sprites(player.name)}");
		}
		foreach (var particle in GameObject.FindGameObjectsWithTag("Particle")) {
			// An element of null means no player has claimed the particle.
			var claimer = particle.GetComponent<attractParticles>().element;
			Console.WriteLine($"particle at {at(particle)}, claimed by {(claimer != null ? claimer.name : "none")}, sprite {particle.GetComponent<SpriteRenderer>().sprite.name}");
		}
		// Only wave types that have at least one wave in the scene get a line.
		var waves = GameObject.FindGameObjectsWithTag("Wave").GroupBy(w => w.GetComponent<waveType>().type);
		foreach (var type in waves) {
			Console.WriteLine($"{type.Count()} {type.Key} wave(s)");
		}
		var cloud = GameObject.Find("Cloud");
		if (cloud != null) {
			Console.WriteLine($"cloud x {cloud.transform.position.x:0.00}, alpha {cloud.GetComponent<SpriteRenderer>().material.color.a:0.00}");
		}
		// Lists every scene object whose AudioSource reports playing.
		var playing = Engine.scene.Where(o => o.GetComponent<AudioSource>()?.isPlaying == true).Select(o => o.name);
		if (playing.Any()) {
			Console.WriteLine("playing: " + string.Join(", ", playing));
		}
	}

	static string at (GameObject gameObject) {
		return $"({gameObject.transform.position.x:0.00}, {gameObject.transform.position.y:0.00})";
	}
}
