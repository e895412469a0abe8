/*
 * Controls the life of one chat line. Each newer message raises it 0.04 in viewport height, and it
 * starts fading once it climbs past a fixed height or 15 seconds after Start. While fading, its
 * alpha eases toward zero and the object is destroyed below 0.1.
 */
using UnityEngine;

public class ChatTextLine : MonoBehaviour {
	
	Transform _transform;
	
	public bool startDying = false;
	float lastHeight;
	
	float alpha;
	float timeToDie;
	
	public float timeToDieTimeAmount;
	
	// Use this for initialization
	void Start () {
		_transform = transform;
		
		alpha = 1;
		timeToDie = Time.time + 15.0f;
	}
	
	public void MoveUpLine() {
		// Cached again here because MoveUpLine can be called before this line's Start has run.
		_transform = transform;
		lastHeight = _transform.position.y;
		_transform.position = new Vector3(_transform.position.x, _transform.position.y + 0.04f, _transform.position.z);
		
		if(_transform.position.y > 0.4235426f && !startDying) {
			StartDie();
		}
	}
	
	public void StartDie() {
		alpha = 1;
		startDying = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(startDying) {
			// This eases exponentially. At 60 fps t is 0.05, so alpha falls about 5% per frame and
			// drops under 0.1 after roughly 45 frames.
			alpha = Mathf.Lerp(alpha, 0, 3 * Time.deltaTime);
			GetComponentInChildren(typeof(GUIText)).GetComponent<GUIText>().color = new Color(GetComponentInChildren(typeof(GUIText)).GetComponent<GUIText>().color.r, GetComponentInChildren(typeof(GUIText)).GetComponent<GUIText>().color.g, GetComponentInChildren(typeof(GUIText)).GetComponent<GUIText>().color.b, alpha);
			if(alpha < 0.1) {
				Destroy(gameObject);
			}
		}
		
		// die after 15 seconds, in case we get any dead messages left on screen
		if(Time.time > timeToDie && !startDying) {
			StartDie();
		}
	}
}
