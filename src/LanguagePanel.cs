/*
 * Shows a flag for every language except the current one and switches the language when a flag is
 * chosen. Start rebuilds the shared list from allLanguages minus the PlayerPrefs language, and
 * UpdateDisplay sets flags[i] to the texture for languages[i]. ChoseLanguage stores the chosen
 * entry, rebuilds, then refreshes translations, the main flag and the menu.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LanguagePanel :  MonoBehaviour
{
	public Texture2D EnglishFlag;
	public Texture2D FrenchFlag;
	public Texture2D GermanFlag;
	public Texture2D ItalianFlag;
	public Texture2D JapaneseFlag;
	public Texture2D PolishFlag;
	public Texture2D PortugueseFlag;
	public Texture2D RussianFlag;
	public Texture2D SpanishFlag;
	public Texture2D DutchFlag;
	public Texture2D TurkishFlag;
	public Texture2D KoreanFlag;
	public Texture2D RomanianFlag;
	

	/// <summary>
	/// Flags are filled in this order; removing the current language shifts later ones down one
	/// slot, e.g. with French current, flags[1] shows German.
	/// </summary>
	static ArrayList allLanguages = new ArrayList { "English", "French", "German", "Italian", "Japanese", "Polish", "Portuguese",
														"Russian", "Spanish", "Dutch", "Turkish", "Korean", "Romanian" };

	/// <summary>
	/// Static, so it is shared by every LanguagePanel instance; Start clears it before refilling.
	/// </summary>
	static ArrayList languages = new ArrayList{};
	public GameObject[] flags;

	void Start()
	{
		var currLang = PlayerPrefs.GetString("CurrentLanguage");

		//all languages except the current one
		languages.Clear();
		foreach(var i in allLanguages) //copy
		{
			languages.Add(i);
		}

		// flags needs at least as many entries as languages holds: 12 when the stored name is
		// listed, 13 when it matches none.
		languages.Remove(currLang);

		foreach(var i in languages)
		{
			UpdateDisplay();
		}
	}

	void UpdateDisplay()
	{
		for(int i = 0; i < languages.Count; i++)
		{
			flags[i].GetComponent<GUITexture>().texture = GetTextureFromName(languages[i].ToString());
		}
	}

    Texture2D GetTextureFromName(string currLang)
	{
		if(currLang == "English")
			return EnglishFlag;
		else if(currLang == "French")
			return FrenchFlag;
		else if(currLang == "German")
			return GermanFlag;
		else if(currLang == "Italian")
			return ItalianFlag;
		else if(currLang == "Japanese")
			return JapaneseFlag;
		else if(currLang == "Polish")
			return PolishFlag;
		else if(currLang == "Portuguese")
			return PortugueseFlag;
		else if(currLang == "Russian")
			return RussianFlag;
		else if(currLang == "Spanish")
			return SpanishFlag;
		else if(currLang == "Dutch")
			return DutchFlag;
		else if(currLang == "Turkish")
			return TurkishFlag;
		else if(currLang == "Korean")
			return KoreanFlag;
		else if(currLang == "Romanian")
			return RomanianFlag;
		return null;

	}

	/// <summary>
	/// _flagNum indexes the filtered list, so it is read before Start rebuilds it; -1 skips the
	/// change and only refreshes and closes the panel.
	/// </summary>
	public void ChoseLanguage(int _flagNum)
	{
		if(_flagNum != -1)
		{
			//swap it around by switching us to the new language
			PlayerPrefs.SetString("CurrentLanguage", languages[_flagNum].ToString());
			Start();
		}

		UpdateDisplay();
		Languages.instance.UpdateLanguage();
		GameObject.Find("MainLanguageFlag").GetComponent<LanguageSelector>().RefreshLanguages();
		GameObject.Find ("_Manager").GetComponent<MainMenuManager> ().ToggleWindowPanel (string.Empty, string.Empty, "Back", string.Empty);
	}

}
