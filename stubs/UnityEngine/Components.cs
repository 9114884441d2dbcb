// A plain stand-in for the Unity engine: the physics, rendering, audio and UI components the game's
// scripts call. Nothing is drawn and no sound is made.
namespace UnityEngine {
	public class Rigidbody2D : Component {
		public Vector2 velocity;
		internal Vector2 force;

		public void AddForce(Vector2 force) {
			this.force = this.force + force;
		}
	}

	public class Collider2D : Component {
	}

	public class CircleCollider2D : Collider2D {
		public float radius = 0.5f;
	}

	/// <summary>A blank placeholder with a name.</summary>
	public class Sprite : Object {
	}

	public class Material {
		public Color color = new Color(1, 1, 1, 1);
	}

	public class SpriteRenderer : Component {
		public Sprite sprite;
		public Material material = new Material();
	}

	/// <summary>Play marks it playing until Stop.</summary>
	public class AudioSource : Component {
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
		}

		public void Stop() {
			isPlaying = false;
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text = "";
	}
}
