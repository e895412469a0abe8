/*
 * Shows the current language's flag on this object and translates the title menu's labels. Start
 * stores English as the language when none is stored, then refreshes. LanguagePanel calls
 * RefreshLanguages again after a change.
 */
using UnityEngine;

public class LanguageSelector : MonoBehaviour {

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
	/// Each label is looked up by name and updated only if it exists, so the same component works
	/// in scenes that lack some of them.
	/// </summary>
	public void RefreshLanguages()
	{
        GetComponent<GUITexture>().texture = GetTextureFromName(PlayerPrefs.GetString("CurrentLanguage"));
		
		if (GameObject.Find("StartText") != null)
			GameObject.Find("StartText").GetComponent<GUIText>().text = Languages.instance.Translate("Start Game");
		if (GameObject.Find("SettingsText") != null)
			GameObject.Find("SettingsText").GetComponent<GUIText>().text = Languages.instance.Translate("Settings");
		if (GameObject.Find("ExitText") != null)
			GameObject.Find("ExitText").GetComponent<GUIText>().text = Languages.instance.Translate("Exit Game");
		if (GameObject.Find("BuyText") != null)
			GameObject.Find("BuyText").GetComponent<GUIText>().text = Languages.instance.Translate("Buy");

	}


	/// <summary>
	/// Maps a stored language name to its flag texture; names outside the thirteen listed give
	/// null, which leaves this object with no flag texture.
	/// </summary>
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
	
	// Use this for initialization
	void Start () {

		// Setting the default before RefreshLanguages makes the first run show the English flag
		// and English lookups rather than none.
		if(PlayerPrefs.GetString("CurrentLanguage") == string.Empty)
		{
			PlayerPrefs.SetString("CurrentLanguage", "English");
		}

		RefreshLanguages();
	}
}
