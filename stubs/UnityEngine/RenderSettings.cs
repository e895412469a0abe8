// Stand-in for Unity's RenderSettings: the scene's render switches, kept as values.
namespace UnityEngine {

	public static class RenderSettings {

		public static bool fog { get; set; }
	}
}
