using UnityEngine;

/// <summary>
/// Build settings on "_AppSettings". IsFreeGame is "1" for the free edition.
/// </summary>
public class AppSettings : MonoBehaviour {
	
	public string IsFreeGame = "1";
	
	void Awake () {
		// MainMenuManager reads the edition from "AppIsFree" in its Start, which runs after every Awake.
		PlayerPrefs.SetString("AppIsFree", IsFreeGame);
	}
}
