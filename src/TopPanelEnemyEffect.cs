/*
 * Slides a panel in or out along one axis when its visibility changes, and broadcasts
 * ToggleVisiblex to the object and its children. ToggleVisible only flips isVisible and starts
 * sliding. Update then moves in dir while showing and the opposite way while hiding. For Up and
 * Down, it clamps y at VisibleY or HiddenY, in local or world space according to useLocalPos.
 */
using UnityEngine;

public class TopPanelEnemyEffect : MonoBehaviour {
	
	public enum Direction {Left, Right, Up, Down};
	
	Transform cachedTransform;
	public bool isVisible = false;
	public float SlideSpeed = 0.75f;
	public bool isSliding = false;
	
	public bool useLocalPos = false;
	
	public float VisibleY = 0.02f;
	public float HiddenY = -0.32f;
	
	Vector3 vec;
	
	public Direction dir = Direction.Left;
	
	void Start () {
		// This vec is replaced on every sliding frame by Update, which picks it from both dir and
		// isVisible.
		if(dir == Direction.Left) vec = Vector3.left;
		else if(dir == Direction.Right) vec = Vector3.right;
		else if(dir == Direction.Up) vec = Vector3.up;
		else if(dir == Direction.Down) vec = Vector3.down;
		
		cachedTransform = transform;
		
		ToggleVisible(!isVisible); // opposite state, so that ToggleVisible runs and sends its message
	}
	
	void Update () {
		if(isSliding) {
			if(isVisible) {
				if(dir == Direction.Left) vec = Vector3.left;
				else if(dir == Direction.Right) vec = Vector3.right;
				else if(dir == Direction.Up) vec = Vector3.up;
				else if(dir == Direction.Down) vec = Vector3.down;
			} else {
				if(dir == Direction.Left) vec = Vector3.right;
				else if(dir == Direction.Right) vec = Vector3.left;
				else if(dir == Direction.Up) vec = Vector3.down;
				else if(dir == Direction.Down) vec = Vector3.up;
			}
			
			if(isVisible) {
				cachedTransform.Translate(vec * SlideSpeed * Time.deltaTime);
			} else {
				cachedTransform.Translate(vec * SlideSpeed * Time.deltaTime);
			}
			
			// For Down, VisibleY is the lower stop and HiddenY the upper.
			if(dir == Direction.Down){
				Vector3 _pos = cachedTransform.position;
				if(useLocalPos) _pos = cachedTransform.localPosition;
				
				// The test ignores which way the panel is moving, so whichever stop is crossed
				// first ends the slide; this branch relies on VisibleY lying below HiddenY.
				if(_pos.y < VisibleY) {
					if(useLocalPos) cachedTransform.localPosition = new Vector3(cachedTransform.localPosition.x, VisibleY, cachedTransform.localPosition.z);
					else cachedTransform.position = new Vector3(cachedTransform.position.x, VisibleY, cachedTransform.position.z);
					
					isSliding = false;
				}
				else if(_pos.y > HiddenY) {
					if(useLocalPos) cachedTransform.localPosition = new Vector3(cachedTransform.localPosition.x, HiddenY, cachedTransform.localPosition.z);
					else cachedTransform.position = new Vector3(cachedTransform.position.x, HiddenY, cachedTransform.position.z);
					
					isSliding = false;
				}
			}
			else if(dir == Direction.Up){
				Vector3 _pos = cachedTransform.position;
				if(useLocalPos) _pos = cachedTransform.localPosition;
				
				// For Up, VisibleY is the upper stop and HiddenY the lower.
				if(_pos.y > VisibleY) {
					if(useLocalPos) cachedTransform.localPosition = new Vector3(cachedTransform.localPosition.x, VisibleY, cachedTransform.localPosition.z);
					else cachedTransform.position = new Vector3(cachedTransform.position.x, VisibleY, cachedTransform.position.z);
					
					isSliding = false;
				}
				else if(_pos.y < HiddenY) {
					if(useLocalPos) transform.localPosition = new Vector3(cachedTransform.localPosition.x, HiddenY, cachedTransform.localPosition.z);
					else transform.position = new Vector3(cachedTransform.position.x, HiddenY, cachedTransform.position.z);
					
					isSliding = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Calls with the current state do nothing, so the broadcast fires only on a real change.
	/// Reversing mid-slide continues from the current position in the new direction.
	/// </summary>
	public void ToggleVisible(bool _toggle) {
		if(_toggle != isVisible) {
			isVisible = _toggle;
			isSliding = true;
			
			// BroadcastMessage calls ToggleVisiblex on every script of this object and its
			// children that has it; DontRequireReceiver suppresses the error when none does.
			gameObject.BroadcastMessage("ToggleVisiblex", isVisible, SendMessageOptions.DontRequireReceiver);
		}
	}
}
