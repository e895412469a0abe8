// Stand-in for Unity's GUIText: a line of text on the screen; it keeps its text, colour and font size and draws nothing.
namespace UnityEngine {

	public class GUIText : GUIElement {

		public string text { get; set; } = string.Empty;
		public Color color { get; set; } = Color.white;
		public int fontSize { get; set; }
	}
}
