/*
 * Opens a mail draft with a fixed subject and an empty body.
 */
using UnityEngine;

public class EmailButton : MonoBehaviour
{
	void ButtonAction()
	{
		Action();
	}

	void Action()
	{
		string email = "contact@islandgame.example";
		string subject = MyEscapeURL("Ingame Contact");
		string body = MyEscapeURL("");
		Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
	}
	
	/// <summary>
	/// Replaces the "+" that EscapeURL uses for spaces with %20, the space encoding a mailto link
	/// expects.
	/// </summary>
	string MyEscapeURL (string url)
    {
        return WWW.EscapeURL(url).Replace("+","%20");
    }
}
