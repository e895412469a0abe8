using UnityEngine;

/// <summary>
/// The config button: opens the window named in window, which MainMenuManager sets to "Config"
/// while nothing is open and to "Back" while something is.
/// </summary>
public class ButtonActionToggleWindowPanel : MonoBehaviour {
	
	public string window = "Config";
	
	void ButtonAction(){
		Action();
	}
	
	public void Action(){
		GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty, string.Empty, window, string.Empty);
	}
}
