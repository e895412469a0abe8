// Stand-in for Unity's TouchPhase: where a finger is in its touch, from landing to lifting.
namespace UnityEngine {

	public enum TouchPhase {
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}
}
