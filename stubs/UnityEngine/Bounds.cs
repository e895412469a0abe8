// Stand-in for Unity's Bounds: an axis-aligned box in world space given by its centre and size.
using System;

namespace UnityEngine {

	public struct Bounds {

		public Bounds (Vector3 center, Vector3 size) {
			this.center = center;
			this.size = size;
		}

		public Vector3 center { get; set; }
		public Vector3 size { get; set; }
		public Vector3 min { get { return center - size * 0.5f; } }
		public Vector3 max { get { return center + size * 0.5f; } }

		/// <summary>How far along a ray from origin the box is entered; false when it is missed or origin is already inside.</summary>
		internal bool IntersectRay (Vector3 origin, Vector3 direction, out float distance) {
			float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
			float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
			float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
			for (int i = 0; i < 3; i++) {
				if (d[i] == 0f) {
					if (o[i] < lo[i] || o[i] > hi[i]) {
						distance = 0f;
						return false;
					}
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				enter = Math.Max(enter, Math.Min(t1, t2));
				exit = Math.Min(exit, Math.Max(t1, t2));
			}
			distance = enter;
			return enter > 0f && enter <= exit;
		}
	}
}
