using UnityEngine;

// standard "website button", it opens the game website url

public class WebsiteButton : MonoBehaviour {

	/// <summary>
	/// Opens the fixed game website in the system browser.
	/// </summary>
	public void ButtonAction()
	{
		Action();
	}
	
	void Action()
	{
		Application.OpenURL ("http://www.gamesite.example");
	}
}
