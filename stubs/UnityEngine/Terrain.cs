// Stand-in for Unity's Terrain: keeps its detail settings and lists the active terrains; it draws nothing.
using System.Collections.Generic;

namespace UnityEngine {

	public class Terrain : Behaviour {

		/// <summary>The enabled terrains on active objects.</summary>
		public static Terrain[] activeTerrains {
			get {
				List<Terrain> found = new List<Terrain>();
				foreach (GameObject go in Scene.objects) {
					Terrain terrain = go.GetComponent<Terrain>();
					if (terrain != null && terrain.enabled && go.activeInHierarchy)
						found.Add(terrain);
				}
				return found.ToArray();
			}
		}

		/// <summary>Share of the detail objects (grass) drawn, 0 to 1.</summary>
		public float detailObjectDensity { get; set; } = 1f;
		public bool drawTreesAndFoliage { get; set; } = true;
	}
}
