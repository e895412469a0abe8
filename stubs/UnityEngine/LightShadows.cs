// Stand-in for Unity's LightShadows: the kind of shadows a Light casts.
namespace UnityEngine {

	public enum LightShadows {
		None,
		Hard,
		Soft
	}
}
