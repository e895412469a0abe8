/*
 * Closes the open overlap window through the main menu manager's "Back" toggle.
 */
using UnityEngine;

public class CloseUpdatesButton : MonoBehaviour
{
	
	void ButtonAction()
	{
		Action();
	}
	
	void Action()
	{
		GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty, string.Empty, "Back", string.Empty);
	}

}
