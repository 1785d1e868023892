// Stand-in for the game engine's value types and math (UnityEngine): only the members called.
namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public override string ToString() {
			return string.Format("({0:0.000}, {1:0.000}, {2:0.000})", x, y, z);
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public override string ToString() {
			return string.Format("({0:0.00}, {1:0.00}, {2:0.00}, {3:0.00})", r, g, b, a);
		}
	}

	public static class Mathf {
		public static float Sin(float f) { return (float)System.Math.Sin(f); }
		public static float Cos(float f) { return (float)System.Math.Cos(f); }
		public static float Min(float a, float b) { return System.Math.Min(a, b); }
	}

	public static class Random {
		static System.Random random = new System.Random();

		// max excluded
		public static int Range(int min, int max) { return random.Next(min, max); }
		/// <summary>
		/// This can never return max, while Unity's float Range may.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	// A fixed step each frame.
	public static class Time {
		/// <summary>
		/// A writable field that Host resets and advances; in Unity it is read-only.
		/// </summary>
		public static float time;
		public static float deltaTime = 1f / 30f;
	}
}
