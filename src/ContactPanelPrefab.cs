/*
 * Sets the translated labels of the contact panel's three buttons on start, appending an
 * exclamation mark to the rate label.
 */
using UnityEngine;

public class ContactPanelPrefab : MonoBehaviour
{
	void Start()
	{
		// Load languages
		GameObject.Find("Button_Rate").GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Rate") + "!";
		GameObject.Find("Button_Website").GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Twitter");
		GameObject.Find("Button_Email").GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Contact");
	}
}
