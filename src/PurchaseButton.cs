/*
 * Opens the game's store page: a market link on Android, a web store page on any other platform.
 */
using UnityEngine;

public class PurchaseButton : MonoBehaviour
{
	void ButtonAction()
	{
		Action();
	}

	void Action()
	{
		if (Application.platform == RuntimePlatform.Android) {
			Application.OpenURL("market://details?id=com.example.islandgame");
		} else {	
			Application.OpenURL("http://store.islandgame.example/island-game");
		}
	}
}
