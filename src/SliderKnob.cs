using UnityEngine;

/// <summary>
/// Draggable slider knob (such as for "Mouse Sensitivity" etc...)
/// </summary>
public class SliderKnob : MonoBehaviour {
	
	bool isDragging = false;
	float lastXPos = 0;
	
	public float MinDragX;
	public float MaxDragX;
	
	float currValue = 0;
	
	void Awake(){
		// The saved value is read once; the knob is placed from it every frame it is not dragged.
		currValue = GameMemory.GetFloat(string.Empty, "AimSensitivity");
	}
	
	void Update () {
		if(Input.GetMouseButtonDown(0)) { // check if clicked on it
			if(GetComponent<GUITexture>().HitTest(Input.mousePosition)) {
				lastXPos = Input.mousePosition.x;
				isDragging = true;
			}
		}
		
		if(Input.GetMouseButtonUp(0)) { // stopped dragging
			isDragging = false;
		}
	}
	
	void LateUpdate() {
		Transform myTrans = transform;
		
		if(isDragging) {
			Vector3 mousePos = new Vector3(Input.mousePosition.x, transform.position.y, 11.218f);
			
			float mouseDelta = 0;
			float moveDir = 0;
			if(mousePos.x > lastXPos) {
				mouseDelta = mousePos.x - lastXPos;
				moveDir = 1;
			}
			else if(mousePos.x < lastXPos) {
				mouseDelta = lastXPos - mousePos.x;
				moveDir = -1;
			}
			
			float moveX = 0;
			if(moveDir == -1) moveX = -mouseDelta;
			else if(moveDir == 1) moveX = mouseDelta;
			
			moveX /= Screen.width;
			
			myTrans.Translate(new Vector3(moveX, 0, 0));
			lastXPos = Input.mousePosition.x;
			
			float myXpos = myTrans.position.x;
			// Clamping after the move keeps the knob within MinDragX and MaxDragX; these should
			// lie within 0.25-0.75 for the value to stay in 0-1.
			if(myXpos < MinDragX) myXpos = MinDragX;
			else if(myXpos > MaxDragX) myXpos = MaxDragX;
			
			myTrans.position = new Vector3(myXpos, myTrans.position.y, myTrans.position.z);
			
			Moved();
		}
		else {
			// show knob position based on saved preference, such as when we go back in the menu
			// just convert our 0-1 value into the 0.25-0.75 screen values that the GUITexture works with
			float newPos = 0.25f + (currValue * 0.50f);
			
			myTrans.position = new Vector3(newPos, myTrans.position.y, myTrans.position.z);
		}
	}
	
	void Moved() {
		float myPos = transform.position.x;
		// Inverse of 0.25 + v * 0.5.
		float dragValueZeroToOne = ( (myPos - 0.25f) * 2 );
		
		currValue = dragValueZeroToOne;
		
		GameMemory.Set(string.Empty, "AimSensitivity", dragValueZeroToOne);
		
		// Scenes 0 and 1 have no OrbitCamera on the main camera, so the camera is only updated in
		// later scenes.
		if(Application.loadedLevel > 1) {
			Camera.main.GetComponent<OrbitCamera>().SetSensitivity(dragValueZeroToOne);
		}
	}
}
