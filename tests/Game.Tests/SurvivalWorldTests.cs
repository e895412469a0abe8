/*
 * Exercises the survival world's timed systems in the engine host: weather changes, the
 * first-start greeting and the day/night ambience, travel through a fade and the loading screen,
 * and how long chat, warning and information text stay. Each fact starts a world with Begin,
 * sometimes configuring the WorldManager through its callback. It advances simulated time with
 * EngineHost.Run and checks the objects the world made. Facts that cover several scenarios call
 * Restart between them. The helpers below look objects up again on every call, so they never hold
 * one from a world that has since been replaced.
 */
using UnityEngine;
using Xunit;

/// <summary>W-J28 weather, W-J29 the world on start, W-J30 travel, U-J27 chat, warnings and information text.</summary>
public class SurvivalWorldTests : SurvivalTest
{
	/// <summary>
	/// Scans every live object and counts exact name matches, so instantiated prefabs must be named
	/// with their "(Clone)" suffix.
	/// </summary>
	static int Count(string name)
	{
		int count = 0;
		foreach (GameObject go in EngineHost.Objects)
			if (go.name == name)
				count++;
		return count;
	}

	/// <summary>
	/// Found by name on each access, so after Restart it returns the new world's controller rather
	/// than the old one.
	/// </summary>
	static WeatherController Weather { get { return GameObject.Find("_WeatherManager").GetComponent<WeatherController>(); } }

	/// <summary>
	/// Limits the island to snow and sets the change chance; with a 10 s check interval the weather
	/// is rechecked at 10 s, 20 s and so on.
	/// </summary>
	static void Snowy(WorldManager world, int chance)
	{
		world.TypesOfWeatherOnThisIsland = new[] { "snow" };
		Weather.PercentChanceToChangeWeather = chance;
		Weather.PercentChanceToChangeWeatherNormal = 100;
		Weather.IntervalCheckWeatherTime = 10f;
	}

	[Fact]
	public void TheWeatherChangesByItsChancesEveryIntervalAndNeverWhileParticlesAreOff()
	{
		// With chance 100 the world starts snowing, the 10 s check clears it and the 20 s check
		// brings the snow back, so the asserts at 9.9, 10.1 and 20.1 s see snow, none, snow.
		Begin(world => Snowy(world, 100));
		GameObject snow = GameObject.Find("WeatherHolder").GetComponent<WeatherHolder>().WeatherSnowPrefab;
		Assert.Equal("snow", Weather.CurrentWeather);
		Assert.True(snow.activeSelf);
		EngineHost.Run(9.9f);
		Assert.True(snow.activeSelf);
		EngineHost.Run(0.2f);
		Assert.Equal("none", Weather.CurrentWeather);
		Assert.False(snow.activeSelf);
		EngineHost.Run(10f);
		Assert.True(snow.activeSelf);

		Restart();
		// With chance 0 the world starts clear and no check in 30 s changes it.
		Begin(world => Snowy(world, 0));
		EngineHost.Run(30f);
		Assert.Equal("none", Weather.CurrentWeather);

		Restart();
		// Stored before Begin so the world starts with particles off; then even chance 100 leaves
		// the weather at "none" and the snow object inactive.
		PlayerPrefs.SetString("ParticleSetting", "Off");
		Begin(world => Snowy(world, 100));
		EngineHost.Run(30f);
		Assert.Equal("none", Weather.CurrentWeather);
		Assert.False(GameObject.Find("WeatherHolder").GetComponent<WeatherHolder>().WeatherSnowPrefab.activeSelf);
	}

	[Fact]
	public void TheWorldGreetsANewGameOnceAndItsAmbienceFollowsDayAndNight()
	{
		PlayerPrefs.SetFloat("AmbienceVolume", 0.5f);
		Begin();
		Assert.Equal("Where am I... Looks like I need to look for resources.", GameObject.FindWithTag("StatusWarning").GetComponentInChildren<GUIText>().text);
		Component[] sounds = GameObject.Find("_SoundManager").GetComponentsInChildren(typeof(AudioSource));
		// Index 0 is skipped; the asserts rely on the main, second and constant sources being
		// children 1 to 3 in that order.
		AudioSource main = (AudioSource)sounds[1], second = (AudioSource)sounds[2], constant = (AudioSource)sounds[3];
		Assert.Equal("Day", main.clip.name);
		Assert.Equal(0.5f, main.volume);
		Assert.Equal(0f, constant.volume);

		// Setting the hour to 22 makes it night: after 31 s the second source plays "Night" at 0.1
		// while the main source has started to fade below the stored 0.5.
		GameObject.Find("Sky Dome").GetComponent<TOD_Sky>().Cycle.Hour = 22f;
		EngineHost.Run(31f);
		Assert.Equal("Night", second.clip.name);
		Assert.Equal(0.1f, second.volume);
		Assert.InRange(main.volume, 0.4f, 0.49f);
		// Back at noon the main source is nearly silent after 29.5 s and back at the stored volume
		// 30 s later, with the night source muted.
		GameObject.Find("Sky Dome").GetComponent<TOD_Sky>().Cycle.Hour = 12f;
		EngineHost.Run(29.5f);
		Assert.InRange(main.volume, 0f, 0.01f);
		EngineHost.Run(30f);
		Assert.Equal(0.5f, main.volume, 3);
		Assert.Equal(0f, second.volume, 3);

		Restart();
		// After a restart the game is no longer new, so no greeting is shown.
		Begin();
		Assert.Null(GameObject.FindWithTag("StatusWarning"));
	}

	[Fact]
	public void TravelFadesSavesAndOpensTheSavedLevelThroughTheLoadingScreenAtTheSavedPosition()
	{
		Begin();
		EngineHost.Run(1f);
		// 254.58 is the height the body rests at on the ground in these tests.
		Vector3 here = new Vector3(4f, 254.58f, 5f);
		Body.transform.position = here;
		EngineHost.Run(30f);
		GameMemory.Set(Id, "PlayerHungerAmount", 42);
		// Instantiating the fade starts the travel; 2 s later its alpha is part way up.
		GUITexture fade = ((GameObject)Object.Instantiate(Resources.Load("ScreenFade"))).GetComponent<GUITexture>();
		float start = Time.time;
		EngineHost.Run(2f);
		Assert.InRange(fade.color.a, 0.1f, 0.5f);
		// Steps one frame at a time so the moment the level changes is measured closely; it must
		// fall 3 to 4 s after the fade started.
		while (Application.loadedLevelName == "MainWorld")
			EngineHost.Step();
		Assert.Equal("LoadingScreen", Application.loadedLevelName);
		Assert.InRange(Time.time - start, 3f, 4f);
		// Hunger written to GameMemory must reach PlayerPrefs under "PlayerHungerAmount " plus the
		// player id by the time the loading screen opens.
		Assert.Equal(42, PlayerPrefs.GetInt("PlayerHungerAmount " + Id));
		EngineHost.Run(0.1f);
		Assert.Equal("MainWorld", Application.loadedLevelName);
		// The reloaded world puts the body back at the position it had before travelling.
		Assert.Equal(here, Body.transform.position);
	}

	[Fact]
	public void ChatLinesRiseAndFadeWhileWarningsAndInformationFadeAfterThreeSeconds()
	{
		Begin(null, new Inventory_Longbow());
		// A longbow without ammo cannot be used, so each click adds a chat line; the first appears
		// at height 0.2.
		Click(0);
		GameObject first = GameObject.Find("ChatPanel").transform.GetChild(0).gameObject;
		Assert.Equal("You have no ammo to use this.", first.GetComponent<GUIText>().text);
		Assert.Equal(0.2f, first.transform.position.y, 3);
		Click(0);
		// Each new line raises the earlier ones by 0.04.
		Assert.Equal(0.24f, first.transform.position.y, 3);
		for (int i = 0; i < 5; i++)
			Click(0);
		// Seven clicks give seven lines; a second later the oldest line is destroyed and six
		// remain.
		Assert.Equal(7, Count("ChatText(Clone)"));
		EngineHost.Run(1f);
		Assert.True(first == null);
		Assert.Equal(6, Count("ChatText(Clone)"));

		UIFunctions.DoInformationText("A");
		UIFunctions.DoInformationText("B");
		// A second information text replaces the first instead of adding a panel.
		Assert.Equal(1, Count("InfoText(Clone)"));
		Assert.Equal("B", GameObject.FindWithTag("StatusInformation").GetComponentInChildren<GUIText>().text);
		// The status panel remains after 3 s and is gone after 6 s, together with its text.
		EngineHost.Run(3f);
		Assert.Equal(1, Count("StatusPanel(Clone)"));
		EngineHost.Run(3f);
		Assert.Equal(0, Count("StatusPanel(Clone)"));
		Assert.Equal(0, Count("InfoText(Clone)"));
		EngineHost.Run(10f);
		Assert.Equal(0, Count("ChatText(Clone)"));
	}
}
