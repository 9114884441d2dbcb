// A plain stand-in for the Unity engine: the frame loop, time, input and scene loading, with the
// few public members a host needs to drive them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		/// <summary>The builder of each scene build index, registered by the host.</summary>
		public static Dictionary<int, Action> builders = new Dictionary<int, Action>();
		public static List<GameObject> scene = new List<GameObject>();
		public static int loaded = -1;
		internal static int pending = -1;
		internal static List<GameObject> doomed = new List<GameObject>();
		static HashSet<(CircleCollider2D, CircleCollider2D)> touching = new HashSet<(CircleCollider2D, CircleCollider2D)>();

		/// <summary>Runs one frame: Start, the physics step, Update, then the destroys and the scene load.</summary>
		public static void Frame() {
			foreach (var behaviour in Components<MonoBehaviour>()) {
				if (Live(behaviour) && !behaviour.started) {
					behaviour.started = true;
					Call(behaviour, "Start");
				}
			}
			Physics();
			foreach (var behaviour in Components<MonoBehaviour>()) {
				if (Live(behaviour) && behaviour.started) {
					Call(behaviour, "Update");
				}
			}
			doomed.ForEach(Remove);
			doomed.Clear();
			if (pending >= 0) {
				scene.ToList().ForEach(Remove);
				touching.Clear();
				loaded = pending;
				pending = -1;
				builders[loaded]();
			}
		}

		internal static void Remove(GameObject gameObject) {
			scene.Remove(gameObject);
			gameObject.destroyed = true;
		}

		static List<T> Components<T>() {
			return scene.SelectMany(o => o.components).OfType<T>().ToList();
		}

		static bool Live(Behaviour behaviour) {
			return behaviour.enabled && !behaviour.gameObject.destroyed;
		}

		static void Call(MonoBehaviour behaviour, string message, params object[] args) {
			behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, args);
		}

		/// <summary>No world gravity and no drag; triggers fire when two circles begin to overlap.</summary>
		static void Physics() {
			float dt = Time.deltaTime;
			foreach (var body in Components<Rigidbody2D>()) {
				body.velocity = body.velocity + dt * body.force;
				body.force = new Vector2(0, 0);
				var p = body.transform.position;
				body.transform.position = new Vector3(p.x + body.velocity.x * dt, p.y + body.velocity.y * dt, p.z);
			}
			var colliders = Components<CircleCollider2D>();
			var now = new HashSet<(CircleCollider2D, CircleCollider2D)>();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					var a = colliders[i];
					var b = colliders[j];
					if (Vector2.Distance(a.transform.position, b.transform.position) < Radius(a) + Radius(b)) {
						now.Add((a, b));
						if (!touching.Contains((a, b))) {
							Trigger(a, b);
							Trigger(b, a);
						}
					}
				}
			}
			touching = now;
		}

		static float Radius(CircleCollider2D collider) {
			var scale = collider.transform.localScale;
			return collider.radius * Mathf.Max(Mathf.Abs(scale.x), Mathf.Abs(scale.y));
		}

		static void Trigger(Collider2D self, Collider2D other) {
			foreach (var behaviour in self.gameObject.components.OfType<MonoBehaviour>().ToList()) {
				if (Live(behaviour)) {
					Call(behaviour, "OnTriggerEnter2D", other);
				}
			}
		}
	}

	public static class Time {
		public static float timeScale = 1;
		/// <summary>One fixed step of 1/50 s, scaled.</summary>
		public static float deltaTime => 0.02f * timeScale;
	}

	public static class Input {
		/// <summary>Axes held by the host; an axis never set reads 0.</summary>
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static bool anyKey;

		public static float GetAxis(string axisName) {
			return axes.TryGetValue(axisName, out var value) ? value : 0;
		}
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadScene(int sceneBuildIndex) {
			Engine.pending = sceneBuildIndex;
		}
	}
}
