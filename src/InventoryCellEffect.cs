/*
 * Acts as a shared click handler for many menu buttons and routes each click according to this
 * object's tag. A left click inside the GUITexture is ignored while an overlap window is open,
 * unless this object is tagged ConfirmDropButton. Otherwise it shows the hover texture for 0.75
 * seconds and then dispatches the click. Three cell tags broadcast a named message to this object
 * and its children, and InventoryItemCell defines the two inventory handlers. The other tags call
 * a method directly on a panel found by tag or by name, passing this object's name.
 */
using UnityEngine;

public class InventoryCellEffect : MonoBehaviour {
	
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
			// While an overlap window is open, only confirm-drop buttons respond, so clicks cannot
			// reach panels behind the window.
			if(GameObject.Find("_Manager").GetComponent<MainMenuManager>().OverlapWindowString != string.Empty && transform.tag != "ConfirmDropButton"){
				return;
			}
			
			StartHover();
			
			string action = string.Empty;

			if(transform.tag == "InventoryItem"){
				action = "InventoryCellButtonAction";
				// BroadcastMessage reaches components on this GameObject and its children.
				// DontRequireReceiver keeps an unhandled message from logging an error.
				BroadcastMessage(action,transform.name,SendMessageOptions.DontRequireReceiver);
			}
			else if(transform.tag == "ItemInventoryItem"){
				action = "ItemInventoryCellButtonAction";
				BroadcastMessage(action,transform.name,SendMessageOptions.DontRequireReceiver);
			}
			else if(transform.tag == "EquipItem"){
				action = "EquipCellButtonAction";
				BroadcastMessage(action,transform.name,SendMessageOptions.DontRequireReceiver);
			}
			else if(transform.tag == "ItemDetailsButton"){
				// Buttons tagged from here on pass their own name to the panel, so the panel works
				// out which button fired from that name.
				GameObject.FindWithTag("ItemDetailsPanel").GetComponent<ItemDetailsPrefab>().ItemDetailsButtonFired(transform.name);
			}
			else if(transform.tag == "ConfirmDropButton"){
				GameObject.FindWithTag("OverlapConfirmWindow").GetComponent<ConfirmDropItemPrefab>().WindowButtonFired(transform.name);
			}
			else if(transform.tag == "CraftingScrollPanelButton"){
				GameObject.FindWithTag("CraftingPanel").GetComponent<CraftingMainPanelPrefab>().ScrollItems(transform.name);
			}
			else if(transform.tag == "SmithingScrollPanelButton"){
				GameObject.FindWithTag("SmithingPanel").GetComponent<SmithingMainPanelPrefab>().ScrollItems(transform.name);
			}
			else if(transform.tag == "ConstantInventoryItem"){
				// A name such as "Slot 2" gives invCell 2. A name without a space throws
				// IndexOutOfRangeException, and a non-numeric second part throws FormatException.
				string[] splitName = transform.name.Split(' ');
				int invCell = int.Parse(splitName[1]);
				// This panel is looked up by object name rather than by tag, unlike the other
				// branches.
				GameObject.Find("ConstantInventory").GetComponent<ConstantInventoryPrefab>().SetNewCellActive(invCell);
			}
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
		// After expiry StopHover runs every frame, each time reassigning the normal texture.
		if (hoverTimeLast < Time.time){
			StopHover();
		}
	}
}
