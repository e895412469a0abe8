// Stand-in for Unity's QualitySettings: the graphics quality preset in use, kept as a value.
namespace UnityEngine {

	public static class QualitySettings {

		public static QualityLevel currentLevel { get; set; } = QualityLevel.Good;
	}
}
