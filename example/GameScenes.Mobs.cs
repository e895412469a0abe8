/*
 * Builds the main world's animals and their HUD: the enemy health bar under "_UI", a wolf spawner
 * with the wolf prefab, and two horse spawners with the horse prefab and its riders. It also adds
 * the horse taming bar, the riders of the wooden boat prefab and a trigger sea. Mob gives every
 * animal prefab the same movement, animation, brain and item setup, and Rider makes the hidden
 * player bodies that ride horses and boats. Because "_UI" and the boat's "Boatx" child are looked
 * up by name, the objects BuildWorld makes must already exist.
 */
using System.Collections.Generic;
using UnityEngine;

public static partial class GameScenes
{
	/// <summary>
	/// The world's animals: a wolf spawner near the start with the wolf prefab, the enemy health bar,
	/// the horses with their taming bar, the riders of the boat and the sea it floats on.
	/// </summary>
	static partial void BuildMobs(MainMenuManager manager)
	{
		// GameObject.Find returns only active objects, so a missing or inactive "_UI" gives null
		// here and the transform access throws.
		Transform ui = GameObject.Find("_UI").transform;
		GameObject enemyBar = Make("EnemyStatUI", ui);
		enemyBar.transform.position = new Vector3(0.5f, -0.32f, 0f);
		TopPanelEnemyEffect slide = enemyBar.AddComponent<TopPanelEnemyEffect>();
		slide.dir = TopPanelEnemyEffect.Direction.Up;
		slide.isVisible = true;
		enemyBar.AddComponent<EnemyStatBar>();
		Make("ProgressBarEnemyStatHealth", enemyBar.transform);
		Text("EnemyStatTextHealth", enemyBar.transform);

		MobSpawner wolves = Make("MobSpawner").AddComponent<MobSpawner>();
		wolves.transform.position = new Vector3(160f, 254.58f, 110f);
		wolves.MobsToSpawnName = new[] { "Wolf" };
		// Loot entries are strings with three semicolon-separated parts, as both entries show.
		wolves.LootsToDrop.Add("Wolf skin;1;Sharp");
		wolves.LootsToDrop.Add("Bone shard;2;ANY");
		GameObject wolf = Mob("Wolf", "enemy");
		wolf.AddComponent<MobHealth>().mobHealth = 60;
		wolf.AddComponent<MobLoot>().ItemsAndAmounts = new List<string>();
		wolf.AddComponent<MobAttack>();
		// Mob already added MobBrain, which is why this uses GetComponent rather than
		// AddComponent.
		MobBrain brain = wolf.GetComponent<MobBrain>();
		brain.MinHitAmount = -5;
		brain.MaxHitAmount = -12;

		GameObject horses = Make("_HorseController");
		horses.AddComponent<HorseSpawnController>();
		for (int i = 0; i < 2; i++)
		{
			MobSpawner spawner = Make("AnimalSpawner_Horse " + i, horses.transform).AddComponent<MobSpawner>();
			// Spawner i sits at x = 60 + 10i, so the two spawners stand at x 60 and 70, both at z
			// 140. Their y of 254.58 is 0.5 above the Landscape at 254.08.
			spawner.transform.position = new Vector3(60f + 10f * i, 254.58f, 140f);
			spawner.MobsToSpawnName = new[] { "Horse" };
			spawner.AutoSpawn = false;
		}
		GameObject horse = Mob("Horse", "Interactive");
		horse.AddComponent<HorseStatController>();
		horse.AddComponent<HorseInteraction>();
		HorseRideInteract ride = horse.AddComponent<HorseRideInteract>();
		ride.MaleCharObject = Rider("MaleRider", horse.transform);
		ride.FemaleCharObject = Rider("FemaleRider", horse.transform);
		Make("CameraFocus", horse.transform).transform.localPosition = new Vector3(0f, 2.8f, 0f);

		HorseDisplayBar taming = Make("HorseTamingProgress", ui).AddComponent<HorseDisplayBar>();
		taming.HealthBarParent = Make("HorseTamingBar", taming.transform);
		taming.PivotBarObject = Make("HorseTamingPivot", taming.HealthBarParent.transform);
		taming.TextObject = Text("HorseTamingText", taming.HealthBarParent.transform).gameObject;
		taming.HealthBarParent.SetActive(false);

		BoatControllerInteract boat = ((GameObject)Resources.Load("Prefabs/Deployed/Deployed_Wooden boat", typeof(GameObject))).transform.Find("Boatx").GetComponent<BoatControllerInteract>();
		// The null check keeps a second run from adding another pair of riders to the same loaded
		// boat prefab.
		if (boat.MaleBoatChar == null)
		{
			boat.MaleBoatChar = Rider("MaleBoatChar", boat.transform);
			boat.FemaleBoatChar = Rider("FemaleBoatChar", boat.transform);
		}
		// The sea sits at (300, 254, 300), the same point as the world's SwimFloor. Its trigger
		// box is 400 wide on x and z and 3 high.
		GameObject sea = Make("Sea", null, "Foam");
		sea.transform.position = new Vector3(300f, 254f, 300f);
		Collider water = sea.AddComponent<Collider>();
		water.isTrigger = true;
		water.size = new Vector3(400f, 3f, 400f);
		sea.AddComponent<FloatableWater>();
	}

	/// <summary>Resources "Prefabs/SpawnableMobs/Spawnable_&lt;name&gt;": a mob that walks, roams, plays its clips and can be selected.</summary>
	static GameObject Mob(string name, string tag)
	{
		// Every mob gets walk speed 2, run speed 5, the same clip names, and the brain, roaming
		// and pathfinding scripts; callers add the rest afterwards.
		GameObject mob = Prefab("Prefabs/SpawnableMobs/Spawnable_" + name, tag);
		mob.AddComponent<CharacterController>().center = new Vector3(0f, 1f, 0f);
		CharController controller = mob.AddComponent<CharController>();
		controller.WalkForwardSpeed = 2f;
		controller.RunForwardSpeed = 5f;
		mob.AddComponent<Animation>();
		MobAnimator clips = mob.AddComponent<MobAnimator>();
		clips.IdleAnimations = new[] { "idle" };
		clips.WalkingAnimation = "walk";
		clips.RunningAnimation = "run";
		clips.AttackingAnimations = new[] { "attack" };
		clips.DeathAnimation = "death";
		mob.AddComponent<MobBrain>();
		mob.AddComponent<MobRoam>();
		mob.AddComponent<MobPathfinding>();
		mob.AddComponent<InworldItem>().ItemName = name;
		return mob;
	}

	/// <summary>The player's body on a horse or in a boat: tagged Player, hidden until the player gets on.</summary>
	static GameObject Rider(string name, Transform parent)
	{
		// Riders are made under their horse or boat, so they move with it and stay hidden until
		// activated.
		GameObject rider = Make(name, parent, "Player");
		rider.AddComponent<Animator>();
		rider.SetActive(false);
		return rider;
	}
}
