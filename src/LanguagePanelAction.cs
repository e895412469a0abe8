/*
 * Opens the Language window through the menu manager when the button fires.
 */
using UnityEngine;

public class LanguagePanelAction : MonoBehaviour 
{
	void ButtonAction()
	{
		GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty, string.Empty, string.Empty, "Language");
	}
}
