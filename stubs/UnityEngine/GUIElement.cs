// Stand-in for Unity's GUIElement: a flat screen element placed by its transform's x and y in viewport units (0..1).
namespace UnityEngine {

	public class GUIElement : Behaviour {

		/// <summary>The element's rectangle in screen pixels; here a point at its viewport position.</summary>
		public virtual Rect GetScreenRect () {
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width, p.y * Screen.height, 0f, 0f);
		}

		/// <summary>True when the screen point lies in GetScreenRect().</summary>
		public bool HitTest (Vector3 screenPosition) {
			return GetScreenRect().Contains(screenPosition);
		}
	}
}
