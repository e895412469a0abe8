/*
 * Uses the title screen's language flag to pick French, then German, and then restarts. It checks
 * the stored CurrentLanguage, the flag texture, the title labels and Languages.Translate. The
 * chooser lists only the languages not in use, so "Flag 0" is French while English is current and
 * English once French is chosen. Two helpers read a named object's text or its texture name.
 */
using UnityEngine;
using Xunit;

/// <summary>U-J18 switching the language from the title screen's flag.</summary>
public class SettingsLanguageTests : SettingsTest
{
	static string Label(string text)
	{
		return GameObject.Find(text).GetComponent<GUIText>().text;
	}

	static string Flag(string flag)
	{
		return GameObject.Find(flag).GetComponent<GUITexture>().texture.name;
	}

	[Fact]
	public void AFlagSwitchesTheLanguageOfTheTitleAndOfTranslations()
	{
		Title();
		Assert.Equal("English", PlayerPrefs.GetString("CurrentLanguage"));
		Assert.Equal("English", Flag("MainLanguageFlag"));
		Assert.Equal("Start Game", Label("StartText"));

		Click("MainLanguageFlag");
		Assert.Equal("Language", Manager.OverlapWindowString);
		Assert.Equal("French", Flag("Flag 0"));
		Assert.Equal("Romanian", Flag("Flag 11"));
		// The buy button does nothing while the language chooser is open; no address is opened.
		Click("Button_Buy");
		Assert.Empty(EngineHost.OpenedUrls);

		Click("Flag 0");
		Assert.Equal("French", PlayerPrefs.GetString("CurrentLanguage"));
		Assert.Equal(string.Empty, Manager.OverlapWindowString);
		Assert.Equal("French", Flag("MainLanguageFlag"));
		Assert.Equal("Lancer Game", Label("StartText"));
		Assert.Equal("Paramètres", Label("SettingsText"));
		Assert.Equal("Chargement", Languages.instance.Translate("Loading"));
		// Words with no French entry come back unchanged.
		Assert.Equal("Wooden boat", Languages.instance.Translate("Wooden boat"));
		Assert.Equal("Walk", Languages.instance.Translate("Walk"));

		Click("MainLanguageFlag");
		Assert.Equal("English", Flag("Flag 0"));
		Assert.Equal("German", Flag("Flag 1"));
		Click("Flag 1");
		Assert.Equal("Einstellungen", Label("SettingsText"));

		// After a restart the German choice is still stored, shown and used by Translate.
		Restart();
		Title();
		Assert.Equal("German", Flag("MainLanguageFlag"));
		Assert.Equal("Einstellungen", Label("SettingsText"));
		Assert.Equal("Einstellungen", Languages.instance.Translate("Settings"));
	}
}
