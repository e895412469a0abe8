// Stand-in for Unity's GUITexture: an image on the screen; it keeps its texture, colour and pixel inset and draws nothing.
namespace UnityEngine {

	public class GUITexture : GUIElement {

		public Texture texture { get; set; }
		public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset { get; set; }

		/// <summary>The viewport position times the screen size, offset and sized by pixelInset.</summary>
		public override Rect GetScreenRect () {
			Vector3 p = transform.position;
			Rect inset = pixelInset;
			return new Rect(p.x * Screen.width + inset.x, p.y * Screen.height + inset.y, inset.width, inset.height);
		}
	}
}
