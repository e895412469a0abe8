/*
 * Rescales every frame so the y scale is scaleOnRatio1.y times width/height. For example,
 * 1920x1080 with the default 0.1 gives 0.178, which keeps equal x and y settings square in pixels.
 */
using UnityEngine;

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
		myTrans.localScale = new Vector3( scaleOnRatio1.x, widthHeightRatio * scaleOnRatio1.y, 1.0f);
	}
}
