/*
 * Waits three seconds after Start, then fades only the child GUIText. The object is destroyed once
 * alpha drops under 0.1.
 */
using UnityEngine;

public class WarningTextPrefab : MonoBehaviour {
	private float timeStarted;
	private bool startDying;
	private float alpha;
	private float timeToLiveFor = 3.0f;
	
	private void Start () {
		timeStarted = Time.time;
	}
	
	private void Update () {
		if (startDying){
			alpha = Mathf.Lerp(alpha, 0, 1.0f  * Time.deltaTime);
			GetComponentInChildren<GUIText>().GetComponent<GUIText>().color = new Color (GetComponentInChildren<GUIText>().GetComponent<GUIText>().color.r, GetComponentInChildren<GUIText>().GetComponent<GUIText>().color.g, GetComponentInChildren<GUIText>().GetComponent<GUIText>().color.b, alpha);
			if (alpha < 0.1){
				Destroy(gameObject);
			}
		}
		else if (Time.time > timeStarted + timeToLiveFor){
			// Reset from the default 0 so that the fade begins fully opaque instead of ending at
			// once.
			alpha = 1.0f;
			startDying = true;
		}
	}
}
