/*
 * Opens the recent changes web page when its action runs.
 */
using UnityEngine;

public class ChangesButton : MonoBehaviour
{
	void ButtonAction()
	{
		Action();
	}

	void Action()
	{
		Application.OpenURL("http://www.islandgame.example/recent-changes/");
	}
}
