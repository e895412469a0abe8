using UnityEngine;

/// <summary>
/// Opens the panels and the window it names through MainMenuManager.ToggleWindowPanel. On the config
/// button, window is "Config" while nothing is open and "Back" while something is; on an inventory
/// cell, the side panels name the item details that open beside the grid.
/// </summary>
public class ButtonActionToggleWindowPanel : MonoBehaviour {
	
	public string leftPanel = string.Empty;
	public string rightPanel = string.Empty;
	public string window = "Config";
	
	void ButtonAction(){
		Action();
	}
	
	public void Action(){
		GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(leftPanel, rightPanel, window, string.Empty);
	}
}
