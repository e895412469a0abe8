// Stand-in for Unity's RigidbodyInterpolation: how a Rigidbody's drawn pose is smoothed between physics steps.
namespace UnityEngine {

	public enum RigidbodyInterpolation {
		None,
		Interpolate,
		Extrapolate
	}
}
