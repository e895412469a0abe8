using UnityEngine;

public class CloseUpdatesButton : MonoBehaviour
{
	
	void ButtonAction()
	{
		Action();
	}
	
	void Action()
	{
		// Closes the update window using the same call as the drop confirmation.
		GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty, string.Empty, "Back", string.Empty);
	}

}
