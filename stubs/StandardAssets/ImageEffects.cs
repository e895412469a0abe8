// Stand-in for the Standard Assets camera image effects: components that are only switched on and off.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects {

	public class Antialiasing : MonoBehaviour {
	}

	public class SunShafts : MonoBehaviour {
	}

	public class BloomOptimized : MonoBehaviour {
	}
}
