/*
 * Opens the store listing to rate, picking the free or paid app by whether IsFreeGame is "1".
 */
using UnityEngine;

public class RateButton : MonoBehaviour
{
	void ButtonAction()
	{
		Action();
	}

	void Action()
	{
		string freeGame = GameObject.Find("_AppSettings").GetComponent<AppSettings>().IsFreeGame;
		
		if (freeGame == "1") {
			Application.OpenURL("market://details?id=com.example.islandgamefree");
		} else {
			Application.OpenURL("market://details?id=com.example.islandgame");
		}
	}
}
