// Stand-in for the game engine's object model (UnityEngine), which no registry serves: only the
// members that the menu scripts call, plus the host's side in Host.cs.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		// Takes effect at the end of the frame; afterwards the object counts as null.
		public static void Destroy(Object obj) {
			if (obj) Host.doomed.Add(obj);
		}

		public static implicit operator bool(Object obj) {
			return !ReferenceEquals(obj, null) && !obj.destroyed;
		}

		public static bool operator ==(Object a, Object b) {
			return ReferenceEquals(a ? a : null, b ? b : null);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}
	}

	public class GameObject : Object {
		bool activeSelf = true;
		internal List<Component> components = new List<Component>();
		Transform transformSelf;

		// A destroyed object can no longer be used.
		public Transform transform {
			get { if (destroyed) throw new InvalidOperationException(name + " has been destroyed"); return transformSelf; }
		}

		public GameObject(string name) {
			this.name = name;
			transformSelf = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		// Off as well while a parent is off.
		public bool active {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.active); }
			set { activeSelf = value; }
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public Component GetComponent(string type) {
			return components.Find(c => c && c.GetType().Name == type);
		}

		public T GetComponent<T>() where T : Component {
			return components.Find(c => c && c is T) as T;
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour) Host.behaviours.Add(c as MonoBehaviour);
			return c;
		}

		// An absolute path such as "/a/b/c"; active objects only.
		public static GameObject Find(string path) {
			string[] parts = path.TrimStart('/').Split('/', 2);
			foreach (GameObject root in Host.objects) {
				if (!root || root.transform.parent != null || root.name != parts[0]) continue;
				Transform t = parts.Length > 1 ? root.transform.Find(parts[1]) : root.transform;
				if (t && t.gameObject.active) return t.gameObject;
			}
			return null;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Collider collider { get { return gameObject.collider; } }
	}

	public class Transform : Component {
		Transform parentT;
		public List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 localEulerAngles;

		public Transform parent {
			get { return parentT; }
			set {
				if (parentT != null) parentT.children.Remove(this);
				parentT = value;
				if (value != null) value.children.Add(this);
			}
		}

		// A path relative to this transform, such as "a/b"; null when missing.
		public Transform Find(string path) {
			Transform t = this;
			foreach (string part in path.Split('/')) {
				t = t.children.Find(c => c.gameObject.name == part);
				if (t == null) return null;
			}
			return t;
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;
	}

	public class Material : Object {
		public Color color = new Color(1, 1, 1, 1);

		public Material() {
		}

		public Material(Material source) {
			if (source) {
				name = source.name;
				color = source.color;
			}
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material sharedMaterial;
		Material own;

		// The renderer's own copy of its material.
		public Material material {
			get { if (own == null) own = new Material(sharedMaterial); return own; }
			set { sharedMaterial = value; own = null; }
		}
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class BoxCollider : Collider {
	}

	public class TextMesh : Component {
		public string text = string.Empty;
	}

	public class ParticleEmitter : Component {
		public bool emit;
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public void PlayOneShot(AudioClip clip) {
			Console.WriteLine("sound: " + clip.name);
		}
	}

	public static class Resources {
		// The art is not part of the project: a blank placeholder of the type, named after the path.
		public static Object Load(string path, Type type) {
			Object obj = (Object)Activator.CreateInstance(type);
			obj.name = path;
			return obj;
		}
	}
}
