// A plain stand-in for the Unity engine: objects, components and the scene's look-ups, only what
// the game's scripts call.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;

		public static T Instantiate<T>(T original, Transform parent) where T : Object {
			return (original as GameObject).Copy(parent) as T;
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
			// The rotation argument is ignored; Unity applies it to the copy.
			var copy = (original as GameObject).Copy(null);
			copy.transform.position = position;
			return copy as T;
		}

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj) {
			// Only a GameObject can be destroyed here; a component throws InvalidCastException,
			// whereas Unity removes just that component.
			Engine.doomed.Add((GameObject)obj);
		}

		public static void DestroyImmediate(Object obj) {
			Engine.Remove((GameObject)obj);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool destroyed;

		/// <summary>A prefab stays out of the scene; only its copies enter it.</summary>
		public GameObject(string name, bool prefab = false) {
			this.name = name;
			transform = new Transform { gameObject = this };
			if (!prefab) {
				Engine.scene.Add(this);
			}
		}

		public T AddComponent<T>() where T : Component, new() {
			// Neither Awake nor OnEnable runs here, unlike Unity.
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		internal GameObject Copy(Transform parent) {
			var copy = new GameObject(name + "(Clone)") { tag = tag };
			copy.transform = (Transform)transform.Copy(copy);
			copy.transform.parent = parent;
			copy.components = components.Select(c => c.Copy(copy)).ToList();
			return copy;
		}

		public static GameObject Find(string name) {
			return Engine.scene.FirstOrDefault(o => o.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return Engine.scene.FirstOrDefault(o => o.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Engine.scene.Where(o => o.tag == tag).ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}

		internal Component Copy(GameObject owner) {
			var copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
		internal bool started;
	}

	public class MonoBehaviour : Behaviour {
	}

	/// <summary>Positions are world positions; the parent is only recorded.</summary>
	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Transform parent;
	}
}
