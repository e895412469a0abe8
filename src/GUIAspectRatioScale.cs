using UnityEngine;

/// <summary>
/// Keeps the object's look proportional by scaling height by the screen width-to-height ratio.
/// </summary>
public class GUIAspectRatioScale : MonoBehaviour {
	
	public Vector2 scaleOnRatio1 = new Vector2(0.1f,0.1f);
	
	Transform myTrans;
	float widthHeightRatio;
	
	void Start () {
		myTrans = transform;
		SetScale();
	}
	
	void Update () {
		SetScale();
	}
	
	void SetScale () {
		widthHeightRatio = (float)Screen.width / (float)Screen.height;
		// At 1920x1080 the ratio is about 1.78, so y scale is 0.1 * 1.78 = 0.178 with the default.
		myTrans.localScale = new Vector3( scaleOnRatio1.x, widthHeightRatio * scaleOnRatio1.y, 1.0f);
	}
}
