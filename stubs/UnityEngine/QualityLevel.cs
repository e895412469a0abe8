// Stand-in for Unity's old QualityLevel: the graphics quality presets, lowest first.
namespace UnityEngine {

	public enum QualityLevel {
		Fastest,
		Fast,
		Simple,
		Good,
		Beautiful,
		Fantastic
	}
}
