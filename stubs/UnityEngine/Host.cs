// Stand-in for the game engine's host side (UnityEngine): the scene, the frames and the input.
// The program that hosts the scripts (example/, tests/) loads a scene, feeds input and runs frames.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Host {
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<Object> doomed = new List<Object>();
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static string typed = string.Empty;
		internal static bool mouseDown;
		internal static GameObject pointed;

		// A fresh scene in place of the old one.
		public static void NewScene() {
			objects.Clear();
			behaviours.Clear();
			doomed.Clear();
			keys.Clear();
			typed = string.Empty;
			mouseDown = false;
			pointed = null;
			Time.time = 0;
		}

		// Input for the next frame.
		public static void Press(KeyCode key) { keys.Add(key); }
		public static void Type(string text) { typed += text; }
		public static void Click() { mouseDown = true; }
		public static void Point(GameObject obj) { pointed = obj; }

		// Every pending Start runs before any Update, in the order the components were added, and
		// only while their object is active. Destroy takes effect at the end.
		public static void Frame() {
			Time.time += Time.deltaTime;
			for (int i = 0; i < behaviours.Count; i++) {
				MonoBehaviour b = behaviours[i];
				if (b.started || !b.gameObject.active) continue;
				b.started = true;
				Call(b, "Start");
			}
			for (int i = 0; i < behaviours.Count; i++) {
				MonoBehaviour b = behaviours[i];
				if (b.started && b.gameObject.active) Call(b, "Update");
			}
			foreach (Object obj in doomed) Remove(obj);
			doomed.Clear();
			behaviours.RemoveAll(b => !b);
			keys.Clear();
			typed = string.Empty;
			mouseDown = false;
		}

		static void Call(MonoBehaviour b, string method) {
			var m = b.GetType().GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
			if (m != null) m.CreateDelegate<Action>(b)();
		}

		static void Remove(Object obj) {
			GameObject g = obj as GameObject;
			if (g) {
				g.transform.parent = null;
				foreach (Transform child in g.transform.children.ToArray()) Remove(child.gameObject);
				foreach (Component part in g.components) part.destroyed = true;
			}
			Component c = obj as Component;
			if (c) c.gameObject.components.Remove(c);
			obj.destroyed = true;
		}
	}

	public enum KeyCode { Return, KeypadEnter }

	public static class Input {
		public static string inputString { get { return Host.typed; } }
		public static Vector3 mousePosition { get { return new Vector3(); } }
		public static bool GetKeyDown(KeyCode key) { return Host.keys.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return button == 0 && Host.mouseDown; }
	}

	public static class Application {
		public static void OpenURL(string url) { Console.WriteLine("open URL: " + url); }
	}

	// The pointer's ray leads to the object that the host points at.
	public struct Ray {
	}

	public struct RaycastHit {
		public Collider collider;
	}

	public class Camera {
		public static Camera main = new Camera();
		public Ray ScreenPointToRay(Vector3 position) { return new Ray(); }
	}

	public static class Physics {
		// Hits the pointed object only while it is active, its collider enabled and its scale, with
		// its parents', not zero.
		public static bool Raycast(Ray ray, out RaycastHit hit) {
			hit = new RaycastHit();
			GameObject obj = Host.pointed;
			if (!obj || !obj.active || !obj.collider || !obj.collider.enabled) return false;
			for (Transform t = obj.transform; t != null; t = t.parent)
				if (t.localScale.x == 0 || t.localScale.y == 0) return false;
			hit.collider = obj.collider;
			return true;
		}
	}
}
