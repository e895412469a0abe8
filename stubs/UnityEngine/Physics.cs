// Stand-in for Unity's Physics: rays and lines cast against the enabled colliders of active objects, each taken as its world box.
namespace UnityEngine {

	public static class Physics {

		public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);

		/// <summary>The nearest collider along direction (of any length; the ray is unbounded); triggers count, a collider around origin does not.</summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo) {
			return Cast(origin, direction, float.PositiveInfinity, null, out hitInfo);
		}

		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
			return Cast(origin, direction, maxDistance, null, out hitInfo);
		}

		/// <summary>The first collider on the segment from start to end.</summary>
		public static bool Linecast (Vector3 start, Vector3 end, out RaycastHit hitInfo) {
			Vector3 d = end - start;
			return Cast(start, d, d.magnitude, null, out hitInfo);
		}

		/// <summary>Casts against solid colliders only when ignore is given, skipping ignore itself.</summary>
		internal static bool Cast (Vector3 origin, Vector3 direction, float maxDistance, Collider ignore, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit();
			Vector3 dir = direction.normalized;
			if (dir == Vector3.zero)
				return false;
			float best = maxDistance;
			bool hit = false;
			foreach (GameObject go in Scene.objects) {
				if (!go.activeInHierarchy)
					continue;
				foreach (Component c in go.components) {
					Collider col = c as Collider;
					float distance;
					if (col == null || !col.enabled || col == ignore || (ignore != null && col.isTrigger))
						continue;
					if (col.bounds.IntersectRay(origin, dir, out distance) && distance <= best) {
						best = distance;
						hit = true;
						hitInfo = new RaycastHit { collider = col, distance = distance, point = origin + dir * distance };
					}
				}
			}
			return hit;
		}
	}
}
