/*
 * Fades the alpha of a child GUIText once StartDie is called. When alpha drops under 0.25 the text
 * is set fully transparent and the line is marked dead.
 */
using UnityEngine;

public class FadeTextLine : MonoBehaviour {
	private Transform _transform;
	public bool startDying;
	private float lastHeight;
	private float alpha;
	private float timeToDie;
	private bool isDead;
	public float timeToDieTimeAmount;
	
	private void Start () {
		_transform = transform;
		alpha = 1.0f;
	}
	
	public void StartDie () {
		alpha = 1.0f;
		startDying = true;
	}
	
	private void Update () {
		if (startDying){
			// Each frame removes a fraction of the remaining alpha, so the fade slows down. At 60
			// fps each frame keeps about 99.2%, reaching 0.25 after roughly 166 frames, about 2.8
			// seconds.
			alpha = Mathf.Lerp(alpha, 0, 0.5f  * Time.deltaTime);
			GetComponentInChildren<GUIText>().GetComponent<GUIText>().color = new Color (GetComponentInChildren<GUIText>().GetComponent<GUIText>().color.r, GetComponentInChildren<GUIText>().GetComponent<GUIText>().color.g, GetComponentInChildren<GUIText>().GetComponent<GUIText>().color.b, alpha);
			if (alpha < 0.25f){
				GetComponentInChildren<GUIText>().GetComponent<GUIText>().color = new Color (GetComponentInChildren<GUIText>().GetComponent<GUIText>().color.r, GetComponentInChildren<GUIText>().GetComponent<GUIText>().color.g, GetComponentInChildren<GUIText>().GetComponent<GUIText>().color.b, 0);
				isDead = true;
			}
		}
	}
}
