// Stand-in for the Standard Assets water: keeps the rendering mode it is set to.
using UnityEngine;

namespace UnityStandardAssets.Water {

	public class Water : MonoBehaviour {

		public enum WaterMode {
			Simple = 0,
			Reflective = 1,
			Refractive = 2
		}

		public WaterMode waterMode = WaterMode.Refractive;
	}
}
