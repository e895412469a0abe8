using UnityEngine;

// custom "website button", it opens the given url

public class WebsiteButtonCustom : MonoBehaviour {

	public string url;

	/// <summary>
	/// ButtonAction is private, so it can only be reached by name, for example through SendMessage.
	/// </summary>
	void ButtonAction()
	{
		Action();
	}
	
	void Action()
	{
		// The url comes from the inspector and is passed on unchecked.
		Application.OpenURL (url);
	}
}
