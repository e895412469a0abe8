// Stand-in for Unity's Quaternion: a unit quaternion rotation; Euler angles in degrees, applied Z, then X, then Y.
using System;
using System.Globalization;

namespace UnityEngine {

	public struct Quaternion {

		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

		/// <summary>Rotation by angle degrees about axis.</summary>
		public static Quaternion AngleAxis (float angle, Vector3 axis) {
			Vector3 n = axis.normalized;
			float half = angle * Mathf.Deg2Rad * 0.5f;
			float s = (float)Math.Sin(half);
			return new Quaternion(n.x * s, n.y * s, n.z * s, (float)Math.Cos(half));
		}

		/// <summary>Rotates z degrees about the z axis, then x degrees about the x axis, then y degrees about the y axis.</summary>
		public static Quaternion Euler (float x, float y, float z) {
			return AngleAxis(y, Vector3.up) * AngleAxis(x, Vector3.right) * AngleAxis(z, Vector3.forward);
		}

		public static Quaternion Euler (Vector3 euler) {
			return Euler(euler.x, euler.y, euler.z);
		}

		/// <summary>The Euler angles of this rotation, each in [0, 360).</summary>
		public Vector3 eulerAngles {
			get {
				Vector3 f = this * Vector3.forward;
				Vector3 u = this * Vector3.up;
				Vector3 r = this * Vector3.right;
				float pitch = (float)Math.Asin(Mathf.Clamp(-f.y, -1f, 1f));
				float yaw, roll;
				if (Math.Abs(f.y) < 0.99999f) {
					yaw = (float)Math.Atan2(f.x, f.z);
					roll = (float)Math.Atan2(r.y, u.y);
				} else {
					yaw = (float)Math.Atan2(-r.z, r.x);
					roll = 0f;
				}
				return new Vector3(Degrees360(pitch), Degrees360(yaw), Degrees360(roll));
			}
			set { this = Euler(value); }
		}

		private static float Degrees360 (float radians) {
			float d = radians * Mathf.Rad2Deg % 360f + 0f;
			if (d < 0f)
				d += 360f;
			return d >= 360f ? 0f : d;
		}

		/// <summary>The rotation that turns Vector3.forward to forward, keeping its up as near to upwards as it can.</summary>
		public static Quaternion LookRotation (Vector3 forward, Vector3 upwards) {
			Vector3 f = forward.normalized;
			// A zero forward gives identity silently here, whereas Unity also logs that the look
			// rotation viewing vector is zero.
			if (f == Vector3.zero)
				return identity;
			Vector3 r = Vector3.Cross(upwards, f).normalized;
			if (r == Vector3.zero)
				r = Vector3.Cross(Math.Abs(f.x) < 0.9f ? Vector3.right : Vector3.forward, f).normalized;
			Vector3 u = Vector3.Cross(f, r);
			return FromBasis(r, u, f);
		}

		public static Quaternion LookRotation (Vector3 forward) {
			return LookRotation(forward, Vector3.up);
		}

		private static Quaternion FromBasis (Vector3 r, Vector3 u, Vector3 f) {
			float trace = r.x + u.y + f.z;
			if (trace > 0f) {
				float s = (float)Math.Sqrt(trace + 1f) * 2f;
				return new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, 0.25f * s);
			}
			if (r.x > u.y && r.x > f.z) {
				float s = (float)Math.Sqrt(1f + r.x - u.y - f.z) * 2f;
				return new Quaternion(0.25f * s, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			}
			if (u.y > f.z) {
				float s = (float)Math.Sqrt(1f + u.y - r.x - f.z) * 2f;
				return new Quaternion((u.x + r.y) / s, 0.25f * s, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			float t = (float)Math.Sqrt(1f + f.z - r.x - u.y) * 2f;
			return new Quaternion((f.x + r.z) / t, (f.y + u.z) / t, 0.25f * t, (r.y - u.x) / t);
		}

		public static Quaternion Inverse (Quaternion q) {
			float n = q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w;
			if (n <= 0f)
				return identity;
			return new Quaternion(-q.x / n, -q.y / n, -q.z / n, q.w / n);
		}

		/// <summary>The rotation b followed by the rotation a.</summary>
		public static Quaternion operator * (Quaternion a, Quaternion b) {
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			Vector3 axis = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(axis, v) * 2f;
			return v + t * q.w + Vector3.Cross(axis, t);
		}

		/// <summary>
		/// This stub compares the absolute dot product, so q and -q, which are the same rotation,
		/// count as equal; Unity compares the signed dot product, so there they do not.
		/// </summary>
		public static bool operator == (Quaternion a, Quaternion b) {
			return Math.Abs(a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w) > 0.999999f;
		}

		public static bool operator != (Quaternion a, Quaternion b) { return !(a == b); }

		public override bool Equals (object other) {
			return other is Quaternion q && x.Equals(q.x) && y.Equals(q.y) && z.Equals(q.z) && w.Equals(q.w);
		}

		public override int GetHashCode () {
			return HashCode.Combine(x, y, z, w);
		}

		public override string ToString () {
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1}, {3:F1})", x, y, z, w);
		}
	}
}
