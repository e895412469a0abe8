using UnityEngine;
using System;

/// <summary>
/// One cell of the crafting grid. Its object name "CraftItem N" gives the index into the visible
/// items.
/// </summary>
public class CraftingMainPanelItemDetailsButton : MonoBehaviour {

	public Rect thisButtonRect;
	private GUITexture thisGUITexture;

	void Awake()
	{
		thisGUITexture = GetComponent<GUITexture>();
		// I didn't use "GetRect" which isn't in Unity 4 because it didn't calculate screen size
		thisButtonRect = thisGUITexture.GetScreenRect();
	}
	
	void Start()
	{
	}
	
	void Update()
	{
		// get input
		HandleInput();
	}
	
	/// <summary>
	/// Does nothing, so a cell with ItemAmount 0 can still be clicked.
	/// </summary>
	public void SetActive (bool active)
	{
	}
	
	void HandleInput()
	{
		// detect touch of button
		if (Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().HitTest(Input.mousePosition)){

			// For example, "CraftItem 3" selects visible item 3. A non-numeric suffix makes
			// int.Parse throw.
			string[] _name = transform.name.Split(' ');
			if (_name[0] == "CraftItem"){
				GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CurrentSelectedCraftItemDetailsCellNum", int.Parse(_name[1]));	// save which craft item cell number was clicked (from name of button)
				// The item string must be saved before UpdateDisplay below, because the panel
				// reads the selection from GameMemory.
				GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CurrentSelectedCraftableItem", GameObject.FindWithTag("CraftingPanel").GetComponent<CraftingMainPanelPrefab>().GetThisInventoryItemString(int.Parse(_name[1])));
				// toggle details craft menu
				GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel("ItemDetails Craft", "Crafting", string.Empty, string.Empty);

				// update the details' display
				GameObject.FindWithTag("CraftingItemDetailsPanel").GetComponent<CraftingItemDetailsPrefab>().UpdateDisplay("ItemDetailsCraft");
			}
		}
	}
}
