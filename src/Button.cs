/*
 * Holds a rectangle, a label, and normal and hover textures for one button; Show draws only the
 * label in BtnRect with immediate-mode GUI.
 */
using UnityEngine;
	
public class Button : MonoBehaviour {
	
	public Rect BtnRect;
	public Rect BtnHoverRect;
	public string Label;
	public Texture2D Image;
	public Texture2D HoverImage;
	
	public Button (Rect _rect, Rect _hoveredRect,string _label, Texture2D _image, Texture2D _hoveredImage) {
		BtnRect = _rect;
		BtnHoverRect = _hoveredRect;
		Label = _label;
		Image = _image;
		HoverImage = _hoveredImage;
	}

	public void Show() {
		GUI.Label(BtnRect,Label);
	}
}
