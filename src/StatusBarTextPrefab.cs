/*
 * Waits three seconds after Start, then fades the child GUIText and this object's GUITexture
 * together. The object is destroyed once alpha falls under 0.1.
 */
using UnityEngine;

public class StatusBarTextPrefab : MonoBehaviour {
	private float timeStarted;
	private bool startDying;
	private float alpha;
	private float timeToLiveFor = 3.0f;
	
	private void Start () {
		timeStarted = Time.time;
	}
	
	private void Update () {
		if (startDying){
			// With a factor of 1.0*deltaTime at 60 fps, alpha falls from 1.0 to 0.1 in about 137
			// frames, roughly 2.3 seconds.
			alpha = Mathf.Lerp(alpha, 0, 1.0f  * Time.deltaTime);
			GetComponentInChildren<GUIText>().GetComponent<GUIText>().color = new Color (GetComponentInChildren<GUIText>().GetComponent<GUIText>().color.r, GetComponentInChildren<GUIText>().GetComponent<GUIText>().color.g, GetComponentInChildren<GUIText>().GetComponent<GUIText>().color.b, alpha);
			GetComponent<GUITexture>().GetComponent<GUITexture>().color = new Color (GetComponent<GUITexture>().GetComponent<GUITexture>().color.r, GetComponent<GUITexture>().GetComponent<GUITexture>().color.g, GetComponent<GUITexture>().GetComponent<GUITexture>().color.b, alpha);
			
			
			if (alpha < 0.1){
				Destroy(gameObject);
			}
		}
		else if (Time.time > timeStarted + timeToLiveFor){
			// Alpha starts at 0, so it is set to 1 here. Without that, the first fade frame would
			// already be under 0.1.
			alpha = 1.0f;
			startDying = true;
		}
	}
}
