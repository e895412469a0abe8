// Stand-in for Unity's Collider: a box given by centre and size in the object's local space, scaled and turned with its transform.
using System;

namespace UnityEngine {

	public class Collider : Component {

		public Vector3 center { get; set; } = Vector3.zero;
		public Vector3 size { get; set; } = Vector3.one;
		public bool isTrigger { get; set; }
		public bool enabled { get; set; } = true;

		/// <summary>The world-space box around the collider's eight turned corners.</summary>
		public Bounds bounds {
			get {
				Transform t = transform;
				Vector3 lo = Vector3.zero, hi = Vector3.zero;
				for (int i = 0; i < 8; i++) {
					Vector3 corner = center + Vector3.Scale(size * 0.5f, new Vector3((i & 1) == 0 ? -1f : 1f, (i & 2) == 0 ? -1f : 1f, (i & 4) == 0 ? -1f : 1f));
					Vector3 p = t.TransformPoint(corner);
					lo = i == 0 ? p : new Vector3(Math.Min(lo.x, p.x), Math.Min(lo.y, p.y), Math.Min(lo.z, p.z));
					hi = i == 0 ? p : new Vector3(Math.Max(hi.x, p.x), Math.Max(hi.y, p.y), Math.Max(hi.z, p.z));
				}
				return new Bounds((lo + hi) * 0.5f, hi - lo);
			}
		}
	}
}
