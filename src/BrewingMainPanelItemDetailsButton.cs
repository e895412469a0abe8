/*
 * Turns a click on a brewing list cell into the selection that the details panel reads. The object
 * name must be "BrewItem", a space, and a cell number. That number is stored, the matching item
 * string is fetched from the panel tagged BrewingPanel and stored as CurrentSelectedBrewableItem,
 * and then the details window opens.
 */
using UnityEngine;

public class BrewingMainPanelItemDetailsButton : MonoBehaviour {
	public Rect thisButtonRect;
	//made in aawake
	private GUITexture thisGUITexture;

	private void Awake () {
		thisGUITexture = GetComponent<GUITexture>();
		thisButtonRect = thisGUITexture.GetScreenRect();
	}
	
	private void Start () {
	}

	private void Update () {
		HandleInput();
	} //end update
	
	public void SetActive (bool active) {
	}
	
	private void HandleInput(){
		if (Input.GetMouseButtonDown(0)){
			//check hit test here	
			if (GetComponent<GUITexture>().HitTest(Input.mousePosition)){
 				string[] splitName = transform.name.Split(' ');
				
				if (splitName[0] == "BrewItem"){
					GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CurrentSelectedBrewItemDetailsCellNum", int.Parse (splitName[1]));
					// This key has to be written before UpdateDisplay below, because UpdateDisplay
					// reads it to pick the item.
					GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CurrentSelectedBrewableItem", GameObject.FindWithTag("BrewingPanel").GetComponent<BrewingMainPanelPrefab>().GetThisInventoryItemString(int.Parse(splitName[1])));
					
					GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel("ItemDetails Brew", "Brewing", string.Empty, string.Empty);
					GameObject.FindWithTag("BrewingItemDetailsPanel").GetComponent<BrewingItemDetailsPrefab>().UpdateDisplay ("ItemDetailsBrew");
				}
			}
		}
	}
} //end class
