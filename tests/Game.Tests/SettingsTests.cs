/*
 * Checks the settings window and its tabs, and that each tick box stores its choice and applies it
 * in the world. The choices survive a restart. On the title screen the choices are only stored,
 * and the world applies them when it loads. The ten-second runs before each restart let the save
 * reach PlayerPrefs.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using UnityStandardAssets.Water;
using Xunit;

/// <summary>U-J21 the settings window and its tabs; U-J19 the tick box settings.</summary>
public class SettingsTests : SettingsTest
{
	[Fact]
	public void TheConfigButtonOpensTheSettingsWhoseTabsSwitch()
	{
		Play();
		Config();
		Assert.Equal("Config", Manager.WindowString);
		// While the window is open, the config button's window field reads Back; after closing, it
		// reads Config again.
		Assert.Equal("Back", GameObject.Find("Button_Config_Window").GetComponent<ButtonActionToggleWindowPanel>().window);
		Assert.NotNull(GameObject.Find("GraphicsTab"));
		Assert.Null(GameObject.Find("SoundsTab"));

		Click("Tab 2");
		Assert.NotNull(GameObject.Find("SoundsTab"));
		Assert.Null(GameObject.Find("GraphicsTab"));
		Assert.Null(GameObject.Find("ControlsTab"));
		// The active tab shows the TabActive texture and the others TabInactive.
		Assert.Equal("TabActive", GameObject.Find("Tab 2").GetComponent<GUITexture>().texture.name);
		Assert.Equal("TabInactive", GameObject.Find("Tab 0").GetComponent<GUITexture>().texture.name);

		Click("Tab 1");
		Assert.NotNull(GameObject.Find("ControlsTab"));
		Assert.Null(GameObject.Find("SoundsTab"));

		Config();
		Assert.Equal(string.Empty, Manager.WindowString);
		Assert.Null(GameObject.FindWithTag("ConfigPanel"));
		Assert.Equal("Config", GameObject.Find("Button_Config_Window").GetComponent<ButtonActionToggleWindowPanel>().window);
	}

	[Fact]
	public void EachTickBoxTicksAppliesAndIsThereAfterARestart()
	{
		Play();
		WeatherController weather = GameObject.Find("_WeatherManager").GetComponent<WeatherController>();
		GameObject rain = GameObject.Find("WeatherHolder").GetComponent<WeatherHolder>().WeatherRainPrefab;
		Config();

		Click("GraphicsQuality/Checkbox High");
		Assert.Equal("High", Ticked("GraphicsQuality"));
		// The ticked label and the engine level differ in name: High selects Simple and enables
		// sun shafts. Medium selects Fast and turns off antialiasing and bloom.
		Assert.Equal(QualityLevel.Simple, QualitySettings.currentLevel);
		Assert.True(Camera.main.GetComponent<SunShafts>().enabled);
		Click("GraphicsQuality/Checkbox Medium");
		Assert.Equal("Medium", Ticked("GraphicsQuality"));
		Assert.Equal(QualityLevel.Fast, QualitySettings.currentLevel);
		Assert.False(Camera.main.GetComponent<Antialiasing>().enabled);
		Assert.False(Camera.main.GetComponent<BloomOptimized>().enabled);

		Click("FogSetting/Checkbox On");
		Assert.Equal("On", Ticked("FogSetting"));
		Assert.True(RenderSettings.fog);

		Click("WaterSetting/Checkbox Low");
		Assert.Equal("Low", Ticked("WaterSetting"));
		Assert.Equal(Water.WaterMode.Simple, GameObject.FindWithTag("Water").GetComponent<Water>().waterMode);

		Terrain terrain = Terrain.activeTerrains[0];
		Click("GrassDensity/Checkbox None");
		Assert.Equal("None", Ticked("GrassDensity"));
		// None stops drawing foliage at all; Medium draws it again at density 0.5.
		Assert.False(terrain.drawTreesAndFoliage);
		Click("GrassDensity/Checkbox Medium");
		Assert.True(terrain.drawTreesAndFoliage);
		Assert.Equal(0.5f, terrain.detailObjectDensity);

		weather.ChangeWeather("rain");
		Assert.True(rain.activeSelf);
		// Turning particles off hides the rain at once, and a later rain change no longer shows
		// it.
		Click("ParticleSetting/Checkbox Off");
		Assert.Equal("Off", Ticked("ParticleSetting"));
		Assert.False(rain.activeSelf);
		weather.ChangeWeather("rain");
		Assert.False(rain.activeSelf);

		Click("Tab 1");
		Click("AutoAttackSetting/Checkbox On");
		Assert.Equal("On", Ticked("AutoAttackSetting"));
		// The auto-attack tick is stored under the empty game id, the same setting MobTests
		// switches directly.
		Assert.Equal("On", GameMemory.GetString(string.Empty, "AutoAttackSetting"));

		EngineHost.Run(10f);
		Restart();
		Play();
		// After the restart the world applies every stored choice without the window being opened.
		Assert.Equal(QualityLevel.Fast, QualitySettings.currentLevel);
		Assert.True(RenderSettings.fog);
		Assert.Equal(Water.WaterMode.Simple, GameObject.FindWithTag("Water").GetComponent<Water>().waterMode);
		Assert.Equal(0.5f, Terrain.activeTerrains[0].detailObjectDensity);
		GameObject.Find("_WeatherManager").GetComponent<WeatherController>().ChangeWeather("rain");
		Assert.False(GameObject.Find("WeatherHolder").GetComponent<WeatherHolder>().WeatherRainPrefab.activeSelf);

		Config();
		Assert.Equal("Medium", Ticked("GraphicsQuality"));
		Assert.Equal("On", Ticked("FogSetting"));
		Assert.Equal("Low", Ticked("WaterSetting"));
		Assert.Equal("Medium", Ticked("GrassDensity"));
		Assert.Equal("Off", Ticked("ParticleSetting"));
		Click("Tab 1");
		Assert.Equal("On", Ticked("AutoAttackSetting"));
	}

	[Fact]
	public void OnTheTitleScreenSettingsAreOnlyStoredAndTheWorldAppliesThem()
	{
		Title();
		Click("SettingsButton");
		Assert.Equal("Config", Manager.WindowString);
		Click("GraphicsQuality/Checkbox High");
		Click("WaterSetting/Checkbox Low");
		Click("GrassDensity/Checkbox Low");
		EngineHost.Run(1.1f);
		Drag("Knob_DrawDistance", 237f);
		Assert.Equal("High", Ticked("GraphicsQuality"));
		// On the title screen the choice reaches no engine setting: quality stays Good and the far
		// clip plane stays 1000.
		Assert.Equal(QualityLevel.Good, QualitySettings.currentLevel);
		Assert.Equal(1000f, Camera.main.farClipPlane);
		Assert.Equal("Low", GameMemory.GetString(string.Empty, "GrassDensity"));

		EngineHost.Run(10f);
		Restart();
		Play();
		// Loading the world applies High (engine level Simple, sun shafts), low water, low grass
		// at density 0.1 and the dragged draw distance.
		Assert.Equal(QualityLevel.Simple, QualitySettings.currentLevel);
		Assert.True(Camera.main.GetComponent<SunShafts>().enabled);
		Assert.Equal(Water.WaterMode.Simple, GameObject.FindWithTag("Water").GetComponent<Water>().waterMode);
		Assert.Equal(0.1f, Terrain.activeTerrains[0].detailObjectDensity);
		Assert.Equal(Stored("DrawDistance") * 2000f + 50f, Camera.main.farClipPlane, 1);
	}
}
