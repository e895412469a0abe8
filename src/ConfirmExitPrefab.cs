using UnityEngine;

public class ConfirmExitPrefab : MonoBehaviour
{
	public GUIText windowMainText;
	public GUIText windowText;

	void Start()
	{
		// Set buttons text
		GameObject.Find("OverlapConfirmButton").GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Yes");
		GameObject.Find("OverlapDeclineButton").GetComponentInChildren<GUIText>().text = Languages.instance.Translate("No");
		
		// Check our current level to figure out which text to display
		if (Application.loadedLevel > 1) {
			windowMainText.text = Languages.instance.Translate("Back");
			windowText.text = Languages.instance.Translate("Are you sure you would like to exit to main menu") + "?";
		} else {
			windowMainText.text = Languages.instance.Translate("Exit Game");
			windowText.text = Languages.instance.Translate("Are you sure you would like to exit the game") + "?";
		}
		
	}
	
	public void WindowButtonFired(string _name)
	{
		if (_name == "OverlapDeclineButton") {
			GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty, string.Empty, "Back", string.Empty);
		} else if (_name == "OverlapConfirmButton") {
			// In play it saves and returns to the title screen; on the menus it quits.
			if (Application.loadedLevel > 1) {
				GameMemory.SyncStorage();
				Application.LoadLevel("Titlescreen");
			} else {
				Application.Quit();
			}
		}
	}
}
