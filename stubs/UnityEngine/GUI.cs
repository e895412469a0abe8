// Stand-in for Unity's GUI: the immediate-mode GUI; it keeps its colour and draws nothing.
namespace UnityEngine {

	public static class GUI {

		public static Color color { get; set; } = Color.white;

		public static void Label (Rect position, string text) {
		}
	}
}
