/*
 * Acts as a take-off button for the equip item details window. Each frame Update reads input first
 * and then checks the hover timer. A left click inside the GUITexture is ignored while an overlap
 * window is open, unless this object is tagged ConfirmDropButton. Otherwise the click shows the
 * hover texture, reads the equip cell number that EquipMainPanelItemDetailsButton stored in
 * GameMemory, unwears the item in that cell, and calls ToggleWindowPanel with "Back".
 */
using UnityEngine;

public class EquipItemTakeOff : MonoBehaviour {
	
	public Rect thisButtonRect;
	private GUITexture thisGUITexture;
	public float xSize = 0.0f;
	public float ySize = 0.0f;
	public float xHoverSize = 0.0f;
	public float yHoverSize = 0.0f;
	public Texture2D texture;
	public Texture2D hoverTexture;
	
	private float hoverTimeLast;
	private float hoverTimeLength = 0.75f;
	private float dragItemSpeed = 0.75f;

	private bool currentlyDragging = false;
	
	
	void Awake(){
		// Access Local Components
		thisGUITexture = GetComponent<GUITexture>();
		
		// The screen rect is captured once here, so it does not follow later moves or resizes of
		// the GUITexture.
		thisButtonRect = thisGUITexture.GetScreenRect();
	}
	
	void Start () {	
		thisGUITexture.texture = texture;
	}
	
	void Update () {
		// Read Input
		HandleInput();
		
		// Handle Hover
		HandleHovering();
		
	}
	
	private void HandleInput(){
		if( Input.GetMouseButtonDown(0) && thisGUITexture.HitTest(Input.mousePosition)){
			if(GameObject.Find("_Manager").GetComponent<MainMenuManager>().OverlapWindowString != string.Empty && transform.tag != "ConfirmDropButton"){
				return;
			}
			
			StartHover();
			
			// This key is written by EquipMainPanelItemDetailsButton when an equip cell is
			// clicked, so it must be set before this button can act on the right cell.
			int cellNum = GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID,"CurrentSelectedEquipItemDetailsCellNum");
			
			InventoryItemFunctions.UnwearItem(cellNum);

			GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty,string.Empty,"Back",string.Empty);
		}
	}
	
	
	// This happens when you click down on a button.
	private void StartHover(){
		if(thisGUITexture != null){
			thisGUITexture.texture = hoverTexture;
		}
		
		// This sets the "timer" for the interface to fing back to normal
		hoverTimeLast = Time.time + hoverTimeLength;
	}
	
	
	private void StopHover(){
		if(thisGUITexture != null){
			thisGUITexture.texture = texture;
		}
	}
	
	private void HandleHovering(){
		// For example, a click at Time.time 10.0 sets hoverTimeLast to 10.75, and the normal
		// texture is restored on the first frame after 10.75.
		if (hoverTimeLast < Time.time){
			StopHover();
		}
	}
}
