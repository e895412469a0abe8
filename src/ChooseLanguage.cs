/*
 * Sends the number after the space in this object's name to the language panel.
 */
using UnityEngine;

public class ChooseLanguage : MonoBehaviour {
	void ButtonAction()
	{
		Action();
	}
	
	
	void Action()
	{
		string [] strSplit = transform.name.Split(' ');
		
		GameObject.FindWithTag("LanguagePanel").GetComponent<LanguagePanel>().ChoseLanguage(int.Parse(strSplit[1]));
	}
}
