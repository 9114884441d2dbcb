/*
 * Each test rebuilds a scene through the host's own builders and steps Engine.Frame directly, so
 * one frame is 0.02 s of game time while timeScale is 1. Input is driven by writing Input.axes and
 * Input.anyKey, and assertions read positions, texts, sprite names and component fields. Particles
 * are dropped in by copying the spawner's own prefab, so they behave like the ones the arena
 * spawns.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test for each thing the game does, through the scenes as the host builds them. The engine
/// stand-in's state is static, so every test sits in this one class and none runs beside another.
/// </summary>
public class gameTests {
	/// <summary>
	/// Input is static and outlives a test, so it is cleared before the frame that builds the
	/// scene.
	/// </summary>
	static void load (int scene) {
		host.register();
		Input.axes.Clear();
		Input.anyKey = false;
		SceneManager.LoadScene(scene);
		Engine.Frame();
		// The scene left by another test may have paused time.
		Time.timeScale = 1;
	}

	static void run (int frames) {
		for (int i = 0; i < frames; i++) {
			Engine.Frame();
		}
	}

	static GameObject find (string name) => GameObject.Find(name);
	static Vector3 at (string name) => find(name).transform.position;
	static string text (string name) => find(name).GetComponent<Text>().text;
	static GameObject[] waves () => GameObject.FindGameObjectsWithTag("Wave");

	/// <summary>
	/// The copy enters the scene at once, because Copy creates a non-prefab GameObject.
	/// </summary>
	static GameObject particle (float x, float y) {
		var prefab = find("Spawner").GetComponent<spawnObjects>().spawnableObject;
		return Object.Instantiate(prefab, new Vector3(x, y), Quaternion.identity);
	}

	/// <summary>
	/// The axis is held at 1 for the given frames, then set back to 0.
	/// </summary>
	static void press (string axis, int frames) {
		Input.axes[axis] = 1;
		run(frames);
		Input.axes[axis] = 0;
	}

	/// <summary>Runs the clock out from a tenth of a second.</summary>
	static void timeUp () {
		// At 0.02 s a frame, 0.1 s is five frames; ten leaves room for the match to end.
		find("Timer").GetComponent<timer>().initialTime = 0.1f;
		run(10);
	}

	[Fact]
	public void menuPlayLoadsTheArena () {
		load(0);
		find("Play").GetComponent<playGame>().play();
		// The arena is built at the end of this frame, after the menu is removed.
		run(1);
		Assert.Equal(1, Engine.loaded);
		Assert.NotNull(find("Arena"));
		Assert.Null(find("Play"));
	}

	[Fact]
	public void eachPlayerMovesOnItsOwnAxes () {
		load(1);
		Input.axes["Horizontal"] = 1;
		Input.axes["Vertical2"] = -1;
		// 50 frames is one second of game time.
		run(50);
		Assert.True(at("Player1").x > -1.8f);
		Assert.Equal(0, at("Player1").y);
		Assert.True(at("Player2").y < -0.8f);
		Assert.True(at("Player2").x < 2.5f);
	}

	[Fact]
	public void shootingSpendsChargesThatRefill () {
		load(1);
		var shooter = find("Player1").GetComponent<waveShot>();
		Input.axes["Shot1"] = 1;
		// One frame of Shot1 takes charges from 3 to 2 and spawns one wave owned by Player1.
		run(1);
		Assert.Equal(2, shooter.charges);
		Assert.Same(find("Player1"), waves().Single().GetComponent<spawnerPlayer>().spawner);
		run(45);
		Assert.Equal(2, shooter.charges);
		press("Shot1", 10);
		Assert.Equal(1, shooter.charges);
		run(3);
		Assert.Equal(1, host.sprites("Player1"));
		run(100);
		Assert.Equal(2, shooter.charges);
		// After 100 more frames one charge is back; after 300 more the count is full at 3 and both
		// HUDs show three sprites.
		run(300);
		Assert.Equal(3, shooter.charges);
		Assert.Equal(3, host.sprites("Player1"));
		Assert.Equal(3, host.sprites("Player2"));
	}

	[Fact]
	public void aWaveClaimsAParticleThatFollowsItsClaimer () {
		load(1);
		// One unit above Player1, which starts at (-2, 0).
		var target = particle(-2, 1).GetComponent<attractParticles>();
		press("Shot1", 1);
		run(50);
		Assert.Same(find("Player1"), target.element);
		Assert.Equal("player1", target.GetComponent<SpriteRenderer>().sprite.name);
		// Player 2's wave on the particle is ignored within delayChange of the claim, and takes it after.
		void shootFromTheParticle () {
			// Putting Player2 on the particle makes its new wave overlap it at once.
			find("Player2").transform.position = target.transform.position;
			press("Shot2", 2);
		}
		shootFromTheParticle();
		// 100 frames is the two seconds during which the claim must hold.
		for (int i = 0; i < 100; i++) {
			Assert.Same(find("Player1"), target.element);
			Assert.True(Vector2.Distance(target.transform.position, at("Player1")) < target.maxGravDist);
			run(1);
		}
		shootFromTheParticle();
		Assert.Same(find("Player2"), target.element);
		Assert.Equal("player2", target.GetComponent<SpriteRenderer>().sprite.name);
		// A claimer beyond maxGravDist lets go.
		find("Player2").transform.position = new Vector3(3, 0);
		run(1);
		Assert.Null(target.element);
		Assert.Equal("other", target.GetComponent<SpriteRenderer>().sprite.name);
	}

	[Fact]
	public void wallsStopCircleWavesButNotXWaves () {
		load(1);
		// One unit below the Wall at (0, 3).
		find("Player1").transform.position = new Vector3(0, 2);
		press("Shot1", 1);
		run(35);
		Assert.Empty(waves());
		press("Fire3", 1);
		run(2);
		Assert.Equal(Assets.scripts.waveTypes.X, Assert.Single(waves()).GetComponent<waveType>().type);
	}

	[Fact]
	public void particlesSpawnAndLeave () {
		load(1);
		int frames = 0;
		// Counts frames until the first particle appears, stopping at 200.
		while (frames < 200 && GameObject.FindGameObjectWithTag("Particle") == null) {
			run(1);
			frames++;
		}
		Assert.InRange(frames, 100, 102);
		var spawned = GameObject.FindGameObjectWithTag("Particle").transform.position;
		Assert.InRange(spawned.x, -10, 10);
		Assert.InRange(spawned.y, -5, 5);
		// (6, 0) lies off the arena and goes within two frames; the inner one survives 197 frames
		// but not 202.
		var outside = particle(6, 0);
		var inside = particle(0, -1);
		run(2);
		Assert.DoesNotContain(outside, Engine.scene);
		run(195);
		Assert.Contains(inside, Engine.scene);
		run(5);
		Assert.DoesNotContain(inside, Engine.scene);
	}

	[Fact]
	public void arenaGravityPushesNearPlayersOut () {
		load(1);
		// Player2 is moved away, and the assertions expect it not to move while Player1, left at
		// -2, is pushed past -2.2.
		find("Player2").transform.position = new Vector3(4.5f, 0);
		run(50);
		Assert.True(at("Player1").x < -2.2f);
		Assert.Equal(0, at("Player1").y);
		Assert.Equal(4.5f, at("Player2").x);
	}

	[Fact]
	public void ringOutEndsTheMatchAndAKeyRestarts () {
		load(1);
		Input.axes["Horizontal"] = -1;
		run(200);
		Assert.Null(find("Player1"));
		Assert.Equal("Player 2 wins!", text("Finish"));
		Assert.Equal("Press any key to play again", text("FinishPressKey"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(find("Reset").GetComponent<resetGame>().enabled);
		Input.axes.Clear();
		Input.anyKey = true;
		run(1);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(-2, at("Player1").x);
		Assert.Equal("", text("Finish"));
	}

	[Fact]
	public void timeUpCountsClaimedParticles () {
		load(1);
		run(1);
		Assert.Equal("89.9", text("Timer"));
		// Just over one frame's 0.02 s, so the next frame reaches zero.
		find("Timer").GetComponent<timer>().initialTime = 0.02001f;
		run(1);
		Assert.Equal("0.0", text("Timer"));
		// Player1 gets two claimed particles and Player2 one, so player 1 wins on count.
		foreach (var player in new[] { "Player1", "Player1", "Player2" }) {
			particle(at(player).x, at(player).y).GetComponent<attractParticles>().element = find(player);
		}
		timeUp();
		Assert.Equal("0.0", text("Timer"));
		Assert.Equal("Player 1 wins!", text("Finish"));
		Assert.Equal(0, Time.timeScale);
		// A fresh arena with nothing claimed ends with "Anyone wins!".
		load(1);
		timeUp();
		Assert.Equal("Anyone wins!", text("Finish"));
	}

	[Fact]
	public void wavesGrowAndShrinkAway () {
		load(1);
		press("Shot1", 1);
		var wave = waves().Single();
		run(25);
		Assert.True(wave.transform.localScale.x > 1.9f);
		run(30);
		Assert.DoesNotContain(wave, Engine.scene);
		press("Fire3", 1);
		var waveX = waves().Single();
		run(25);
		// The X wave starts at scale 3 and must shrink below 2.1 in 25 frames.
		Assert.True(waveX.transform.localScale.x < 2.1f);
		run(55);
		Assert.DoesNotContain(waveX, Engine.scene);
	}

	[Fact]
	public void releaseWaveFreesClaimedParticles () {
		load(1);
		var claimed = particle(at("Player1").x, at("Player1").y).GetComponent<attractParticles>();
		// The claim is made directly; 110 frames pass before Fire3.
		claimed.addParticle(find("Player1"));
		run(110);
		press("Fire3", 1);
		run(2);
		Assert.Equal("other", claimed.GetComponent<SpriteRenderer>().sprite.name);
		timeUp();
		Assert.Equal("Anyone wins!", text("Finish"));
	}

	[Fact]
	public void cloudsDriftFadeAndReturn () {
		load(1);
		var cloud = find("Cloud");
		run(30);
		Assert.True(cloud.transform.position.x < 0);
		Assert.True(cloud.GetComponent<SpriteRenderer>().material.color.a < 0.9f);
		int frames = 30;
		while (frames < 100 && cloud.transform.position.x < 5) {
			run(1);
			frames++;
		}
		// The cloud is back at x ≥ 5 after 75 to 77 frames, fully opaque again.
		Assert.InRange(frames, 75, 77);
		Assert.Equal(1, cloud.GetComponent<SpriteRenderer>().material.color.a);
	}
}
