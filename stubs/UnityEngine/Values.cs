// Stand-in for the Unity engine's value types.
namespace UnityEngine {

	public struct Vector2 {
		public float x;
		public float y;

		public static readonly Vector2 zero = new Vector2 (0, 0);

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector2 (Vector3 v) {
			return new Vector2 (v.x, v.y);
		}
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	public struct Quaternion {
		public static readonly Quaternion identity = new Quaternion ();
	}

	public struct Color {
		public float r;
		public float g;
		public float b;
		public float a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	// Where GUI draws; nothing is drawn here.
	public struct Rect {
		/// <summary>
		/// Unity's Rect keeps these four values as its position and size; this stub's constructor
		/// ignores all of them, so a Rect here holds nothing.
		/// </summary>
		public Rect (float x, float y, float width, float height) {
		}
	}

	public struct RaycastHit2D {
		public Collider2D collider;
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public enum KeyCode {
		Escape
	}

	public enum RuntimePlatform {
		Android,
		WebGLPlayer
	}
}
