using UnityEngine;

// custom "website button", it opens the given url

public class WebsiteButtonCustom : MonoBehaviour {

	public string url;

	void ButtonAction()
	{
		Action();
	}
	
	void Action()
	{
		Application.OpenURL (url);
	}
}
