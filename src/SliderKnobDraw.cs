/*
 * Drives a draggable GUITexture knob for one setting, chosen by the part of the object's name
 * after the first underscore. One second after Start, it reads the stored 0..1 value from
 * GameMemory and places the knob at 0.34 + 0.37 × value in viewport x. Pressing on the texture
 * starts a drag, and LateUpdate moves and clamps the knob. On release, the position is converted
 * back to 0..1 and passed to SettingsManager.
 */
using UnityEngine;

/// <summary>
/// Draggable slider knob (such as for "Mouse Sensitivity" etc...)
/// </summary>
public class SliderKnobDraw : MonoBehaviour {
	
	bool isDragging = false;
	float lastXPos = 0;
	
	public float MinDragX;
	public float MaxDragX;
	
	float currValue = 0;
	
	string splitName;
	
	float timeToLoad;
	Transform _trans;
	
	SettingsManager settingsManager;
	OrbitCamera orbitCamera;
	
	void Start() {
		// Needs an object named _SettingsManager at Start; the null checks on release only cover a
		// missing component on that object.
		settingsManager = GameObject.Find("_SettingsManager").GetComponent<SettingsManager>();
		
		if(Application.loadedLevel > 1) {
			orbitCamera = Camera.main.GetComponent<OrbitCamera>();
		}
		
		// timeToLoad doubles as a flag: once the load below runs, it is set to -1 so the load
		// never repeats.
		timeToLoad = Time.time + 1.0f;
		_trans = transform;
	}
	
	void Update () {
		if(Time.time > timeToLoad && timeToLoad != -1) {
			timeToLoad = -1;
			
			// Update position of knob based on the value of the setting
			splitName = transform.name.Split('_')[1];
			
			if(splitName == "DrawDistance") {
				currValue = GameMemory.GetFloat(string.Empty, "DrawDistance");
			}
			else if(splitName == "CameraSensitivity") {
				currValue = GameMemory.GetFloat(string.Empty, "AimSensitivity");
			}
			else if(splitName == "AmbienceVolume") {
				currValue = GameMemory.GetFloat(string.Empty, "AmbienceVolume");
			}
			else if(splitName == "SecondaryAmbienceVolume") {
				currValue = GameMemory.GetFloat(string.Empty, "SecondaryAmbienceVolume");
			}
			else if(splitName == "SFXVolume") {
				currValue = GameMemory.GetFloat(string.Empty, "SFXVolume");
			}
			
			// show knob position based on saved preference, such as when we go back in the menu
			// just convert our 0-1 value into the 0.34-0.71 screen values that the GUITexture works with
			float newPos = 0.34f + (currValue  * 0.37f);
			
			_trans.position = new Vector3(newPos, _trans.position.y, _trans.position.z);
		}
		
		if(Input.GetMouseButtonDown(0)) { // check if clicked on it
			if(GetComponent<GUITexture>().HitTest(Input.mousePosition)) {
				lastXPos = Input.mousePosition.x;
				isDragging = true;
			}
		}
		
		if(Input.GetMouseButtonUp(0)) { // stopped dragging
			if(isDragging) {
				isDragging = false;
				
				#region Moved
					
				float myPos = transform.position.x;
				// Inverse of 0.34 + v * 0.37.
				float dragValueZeroToOne = ( (myPos - 0.34f) / 0.37f ); // translate from button scale to 0-1
				
				currValue = dragValueZeroToOne;
				
				// Set settings
				if(splitName == "DrawDistance") {
					if(Application.loadedLevel > 1) {
						// The camera gets 0..1 mapped to 50..2050, while SettingsManager receives
						// the raw 0..1 value.
						orbitCamera.SetDrawDistance( (dragValueZeroToOne * 2000)  + 50);
					}
					
					if(settingsManager != null) {
						settingsManager.SetDrawDistance(dragValueZeroToOne, true);
					}
				}
				else if(splitName == "CameraSensitivity") {
					if(settingsManager != null) {
						settingsManager.SetMouseSensitivity(currValue, true);
					}
				}
				else if(splitName == "AmbienceVolume") {
					if(settingsManager != null) {
						settingsManager.SetAmbienceVolume(currValue, true);
					}
				}
				else if(splitName == "SecondaryAmbienceVolume") {
					if(settingsManager != null) {
						settingsManager.SetSecondaryAmbienceVolume(currValue, true);
					}
				}
				else if(splitName == "SFXVolume") {
					if(settingsManager != null) {
						settingsManager.SetSFXVolume(currValue, true);
					}
				}
				
				#endregion
			}
		}
	}
	
	void LateUpdate() {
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
			
			// The pixel delta becomes viewport units; for example, 96 px on a 1920-wide screen
			// moves the knob 0.05.
			moveX /= Screen.width;
			
			_trans.Translate(new Vector3(moveX, 0, 0));
			lastXPos = Input.mousePosition.x;
			
			float myXpos = _trans.position.x;
			if(myXpos < MinDragX) myXpos = MinDragX;
			else if(myXpos > MaxDragX) myXpos = MaxDragX;
			
			_trans.position = new Vector3(myXpos, _trans.position.y, _trans.position.z);
		}
	}
}
