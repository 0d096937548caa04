// Stand-in for the engine (UnityEngine), not the engine itself: vectors, rotations and the
// math the game calls. Euler angles follow the engine's order: z, then x, then y.
using System;
using System.Globalization;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public static Vector3 down { get { return new Vector3 (0, -1, 0); } }
		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float f) { return new Vector3 (a.x * f, a.y * f, a.z * f); }
		public static Vector3 operator * (float f, Vector3 a) { return a * f; }

		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "({0:0.0}, {1:0.0}, {2:0.0})", x, y, z); }
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		public static Quaternion AngleAxis (float angle, Vector3 axis) {
			float half = angle * Mathf.PI / 360, s = Mathf.Sin (half) / Mathf.Sqrt (axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
			return new Quaternion (axis.x * s, axis.y * s, axis.z * s, Mathf.Cos (half));
		}

		public static Quaternion Euler (float x, float y, float z) {
			return AngleAxis (y, new Vector3 (0, 1, 0)) * AngleAxis (x, new Vector3 (1, 0, 0)) * AngleAxis (z, Vector3.forward);
		}

		public static Quaternion LookRotation (Vector3 f) {
			return Euler (-Degrees (Math.Atan2 (f.y, Math.Sqrt (f.x * f.x + f.z * f.z))), Degrees (Math.Atan2 (f.x, f.z)), 0);
		}

		// Each angle in [0, 360).
		public Vector3 eulerAngles {
			get {
				return new Vector3 (Degrees (Math.Asin (Math.Clamp (2 * (w * x - y * z), -1, 1))),
					Degrees (Math.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y))),
					Degrees (Math.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z))));
			}
		}

		static float Degrees (double radians) {
			float d = (float)(radians * 180 / Math.PI);
			d = d < 0 ? d + 360 : d;
			return d >= 360 ? 0 : d;
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion (a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			var t = new Vector3 (2 * (q.y * v.z - q.z * v.y), 2 * (q.z * v.x - q.x * v.z), 2 * (q.x * v.y - q.y * v.x));
			return v + t * q.w + new Vector3 (q.y * t.z - q.z * t.y, q.z * t.x - q.x * t.z, q.x * t.y - q.y * t.x);
		}
	}

	public static class Mathf {
		public const float PI = (float)Math.PI;
		public static float Sqrt (float f) { return (float)Math.Sqrt (f); }
		public static float Pow (float f, float p) { return (float)Math.Pow (f, p); }
		public static float Sign (float f) { return f >= 0 ? 1 : -1; }
		public static float Acos (float f) { return (float)Math.Acos (f); }
		public static float Sin (float f) { return (float)Math.Sin (f); }
		public static float Cos (float f) { return (float)Math.Cos (f); }
		public static float Min (float a, float b) { return Math.Min (a, b); }
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	// Only the GUI record is kept, so a rectangle is not laid out.
	public struct Rect {
		/// <summary>
		/// The four arguments are dropped: unlike Unity's Rect, this one stores no x, y, width or
		/// height.
		/// </summary>
		public Rect (float x, float y, float width, float height) { }
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit {
		public Vector3 point, normal;
		public Transform transform;
	}

	public static class Physics {
		// The nearest box in front of the ray; a box that holds the ray's origin is not hit.
		public static bool Raycast (Ray ray, out RaycastHit hit, float maxDistance) {
			hit = new RaycastHit ();
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			foreach (Collider box in Engine.Components<Collider> ()) {
				Vector3 c = box.transform.position;
				float[] centre = { c.x, c.y, c.z }, size = { box.size.x, box.size.y, box.size.z };
				float near = float.MinValue, far = float.MaxValue;
				int side = 0;
				for (int i = 0; i < 3; i++) {
					float t1 = (centre [i] - size [i] / 2 - o [i]) / d [i], t2 = (centre [i] + size [i] / 2 - o [i]) / d [i];
					if (Math.Min (t1, t2) > near) {
						near = Math.Min (t1, t2);
						side = i;
					}
					far = Math.Min (far, Math.Max (t1, t2));
				}
				if (near < 0 || near > far || near > maxDistance) continue;
				maxDistance = near;
				float[] n = new float[3];
				n [side] = -Math.Sign (d [side]);
				hit.point = ray.origin + ray.direction * near;
				hit.normal = new Vector3 (n [0], n [1], n [2]);
				hit.transform = box.transform;
			}
			return hit.transform != null;
		}
	}
}
