using UnityEngine;

public class ConfirmExitPrefab : MonoBehaviour
{
	public GUIText windowMainText;
	public GUIText windowText;

	void Start()
	{
		// Set buttons text
		GameObject.Find("OverlapConfirmButton").GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Yes");
		GameObject.Find("OverlapDeclineButton").GetComponentInChildren<GUIText>().text = Languages.instance.Translate("No");
		
		// Check our current level to figure out which text to display
		if (Application.loadedLevel > 0) {
			windowMainText.text = Languages.instance.Translate("Back");
			windowText.text = Languages.instance.Translate("Are you sure you would like to exit to main menu") + "?";
		} else {
			windowMainText.text = Languages.instance.Translate("Exit Game");
			windowText.text = Languages.instance.Translate("Are you sure you would like to exit the game") + "?";
		}
		
	}
}
