// Stand-in for Unity's AudioClip: a sound asset known by its name; it holds no samples.
namespace UnityEngine {

	public class AudioClip : Object {
	}
}
