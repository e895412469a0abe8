using UnityEngine;

public static partial class GameScenes
{
	/// <summary>Where a new game may start: SpawningManager picks one of the first four.</summary>
	public static readonly Vector3[] SpawnPositions = { new Vector3(0f, 254.58f, 0f), new Vector3(20f, 254.58f, 0f), new Vector3(0f, 254.58f, 20f), new Vector3(20f, 254.58f, 20f) };

	/// <summary>
	/// The world's systems around the player: the world and its sky, weather, spawning, the screen
	/// fader, the feedback prefabs (blood, chat lines, status and information texts), the levels
	/// panel button, and a campfire and a pool of water.
	/// </summary>
	static partial void BuildSurvival(MainMenuManager manager)
	{
		WorldManager world = Make("_WorldManager").AddComponent<WorldManager>();
		world.IsDayNightWorldSound = true;
		world.TypesOfWeatherOnThisIsland = new[] { "rain", "sandstorm" };
		world.MainAmbienceDaySound = Clip("Sounds/Ambience/Day");
		world.MainAmbienceNightSound = Clip("Sounds/Ambience/Night");
		world.SecondaryAmbienceSound = Clip("Sounds/Ambience/Radiation");
		Make("Sky Dome").AddComponent<TOD_Sky>();

		Make("_WeatherManager").AddComponent<WeatherController>();
		WeatherHolder weather = Make("WeatherHolder").AddComponent<WeatherHolder>();
		weather.WeatherRainPrefab = Inactive("Rain", weather.transform);
		weather.WeatherSnowPrefab = Inactive("Snow", weather.transform);
		weather.WeatherSandstormPrefab = Inactive("Sandstorm", weather.transform);

		SpawningManager spawning = Make("_SpawningManager").AddComponent<SpawningManager>();
		spawning.SpawnPoints = new Transform[SpawnPositions.Length];
		for (int i = 0; i < SpawnPositions.Length; i++)
		{
			spawning.SpawnPoints[i] = Make("SpawnPoint " + i, spawning.transform).transform;
			spawning.SpawnPoints[i].position = SpawnPositions[i];
		}

		Make("ScreenFader").AddComponent<GUITexture>().gameObject.AddComponent<ScreenFader>();
		Prefab("ScreenFade").AddComponent<GUITexture>().gameObject.AddComponent<ScreenFader>();

		GameObject blood = Prefab("Prefabs/UI/BloodHitOverlay");
		Make("BloodImage", blood.transform).AddComponent<GUITexture>();
		blood.AddComponent<BloodFader>();
		Prefab("Prefabs/UI/Chat/ChatText").AddComponent<GUIText>().gameObject.AddComponent<ChatTextLine>();
		StatusText("StatusPanel", "StatusWarning");
		StatusText("InfoText", "StatusInformation");

		GUITexture levelsButton = Button("ButtonMinimizeLevels", GameObject.Find("_UI").transform);
		levelsButton.gameObject.AddComponent<ButtonActionToggleLevelPanel>();
		levelsButton.gameObject.AddComponent<ButtonActionClick>();

		Player player = GameObject.Find("_PlayerManager").GetComponent<Player>();
		Mortal(player.MaleCharacterObject, true);
		Mortal(player.FemaleCharacterObject, false);
		Trigger("Campfire", "fire", new Vector3(40f, 254.58f, -40f)).AddComponent<FireCollision>().gameObject.AddComponent<Fire_Cook>().gameObject.AddComponent<InworldItem>().ItemName = "Firepit";
		Trigger("Pond", "Untagged", new Vector3(-40f, 254.58f, -40f)).AddComponent<WaterCollision>();
	}

	/// <summary>What a body needs to burn and to die: its flames and PlayerFire, and PlayerDeath.</summary>
	static void Mortal(GameObject body, bool isMale)
	{
		if (body.GetComponent<PlayerDeath>() == null)
			body.AddComponent<PlayerDeath>();
		if (body.GetComponent<PlayerFire>() != null)
			return;
		PlayerFire fire = body.AddComponent<PlayerFire>();
		fire.isMale = isMale;
		fire.FireObjectM = fire.FireObjectF = Inactive("Flames", body.transform);
	}

	/// <summary>The death screen: its respawn text and the respawn button.</summary>
	static partial void AddWorldWindows(MainMenuManager manager)
	{
		GameObject death = Prefab("DeathScreen");
		DeathWindowPrefab window = death.AddComponent<DeathWindowPrefab>();
		window.RespawnText = Text("RespawnText", death.transform).gameObject;
		GUITexture respawn = Button("RespawnBtn", death.transform);
		respawn.gameObject.AddComponent<StartSinglePlayButton>();
		respawn.gameObject.AddComponent<ButtonActionClick>();
		manager.DeathScreenPrefab = death;
	}

	static AudioClip Clip(string path)
	{
		return (AudioClip)Resources.Load(path, typeof(AudioClip));
	}

	static GameObject Inactive(string name, Transform parent)
	{
		GameObject go = Make(name, parent);
		go.SetActive(false);
		return go;
	}

	/// <summary>A status prefab (tagged as UIFunctions looks it up): a backdrop with its text, fading after 3 s.</summary>
	static void StatusText(string path, string tag)
	{
		GameObject panel = Prefab(path, tag);
		panel.AddComponent<GUITexture>();
		Text(path + "Text", panel.transform);
		panel.AddComponent<StatusBarTextPrefab>();
	}

	static GameObject Trigger(string name, string tag, Vector3 position)
	{
		GameObject go = Make(name, null, tag);
		go.transform.position = position;
		go.AddComponent<Collider>().isTrigger = true;
		return go;
	}
}
