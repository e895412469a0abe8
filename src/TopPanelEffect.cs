using UnityEngine;

/// <summary>
/// Slides a HUD bar along y to VisibleY when shown and to HiddenY when hidden, then stops there.
/// </summary>
public class TopPanelEffect : MonoBehaviour {
	
	Transform cachedTransform;
	public bool isVisible = false;
	public float SlideSpeed = 0.75f;
	public bool isSliding = false;
	
	public bool useLocalPos = false;
	
	public float VisibleY = 0.02f;
	public float HiddenY = -0.32f;
	
	void Start () {
		cachedTransform = transform;
		
		// Settles at the stop of the state it starts in, which may already have been set in Awake
		// (GameController), without sending the state on.
		isSliding = true;
	}
	
	void Update () {
		if(isSliding) {
			float targetY = HiddenY;
			if(isVisible) targetY = VisibleY;
			
			Vector3 _pos = cachedTransform.position;
			if(useLocalPos) _pos = cachedTransform.localPosition;
			
			_pos.y = Mathf.MoveTowards(_pos.y, targetY, SlideSpeed * Time.deltaTime);
			
			if(useLocalPos) cachedTransform.localPosition = _pos;
			else cachedTransform.position = _pos;
			
			if(_pos.y == targetY) isSliding = false;
		}
	}
	
	public void ToggleVisible(bool _toggle) {
		if(_toggle != isVisible) {
			isVisible = _toggle;
			isSliding = true;
			
			// The bar's own components and children get the new state, e.g. BottomBarConstantRelay
			// refreshes the hotbar when the bottom bar returns. This component receives it too and
			// ignores it, as the state no longer differs.
			gameObject.BroadcastMessage("ToggleVisible", isVisible, SendMessageOptions.DontRequireReceiver);
		}
	}
}
