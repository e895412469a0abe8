// Stand-in for Unity's SendMessageOptions: whether a message that nobody receives is reported as an error.
namespace UnityEngine {

	public enum SendMessageOptions {
		RequireReceiver = 0,
		DontRequireReceiver = 1
	}
}
