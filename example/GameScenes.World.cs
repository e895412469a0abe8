/*
 * Builds the main world's core objects under the names the game scripts look up. These include the
 * "_UI" root and its panels, the player manager with both bodies, the camera, controllers, hot bar
 * and stat bars, the ground, the resources and every placed item form. Other builders depend on
 * them: BuildMobs finds "_UI" and the boat's "Boatx" child, and BuildSettings reuses the config
 * button and back icon when it finds them. Deployed and Placed give each placed item the same
 * collider, renderer, item name and save record. Character makes a hidden body with a worn object
 * for each tool, bow and gun.
 */
using UnityEngine;

public static partial class GameScenes
{
	/// <summary>
	/// Each stat name yields a bar "ProgressBarPlayerStat&lt;name&gt;" and a text
	/// "PlayerStatText&lt;name&gt;" in StatBars.
	/// </summary>
	static readonly string[] StatNames = { "Health", "Hunger", "Thirst", "Stamina", "Temperature", "Radiation" };

	/// <summary>
	/// The core of the main world: the player and camera, the controllers, the hot bar, the HUD
	/// bars and action buttons, as the scripts look them up.
	/// </summary>
	static partial void BuildWorld(MainMenuManager manager)
	{
		GameObject ui = Make("_UI");
		ui.AddComponent<Languages>();
		Make("_SoundManager").AddComponent<SoundManager>();
		Make("ChatPanel", ui.transform).AddComponent<ChatPanelPrefab>();

		GameObject pc = Make("PcControls");
		// The manager holds the PcControls object from here on; its PcController script is added
		// further down, once the action buttons exist.
		manager.PcController = pc;
		manager.AndroidController = Make("AndroidController");
		manager.CrosshairObject = Make("Crosshair", ui.transform);
		manager.CrosshairObject.SetActive(false);
		GameController game = Make("GameController").AddComponent<GameController>();
		game.AndroidController = manager.AndroidController;

		Player player = Make("_PlayerManager").AddComponent<Player>();
		// Character deactivates each body before returning, so both start hidden.
		player.MaleCharacterObject = Character("MaleCharacter");
		player.FemaleCharacterObject = Character("FemaleCharacter");
		player.RadiationActiveObject = Make("RadiationActive", ui.transform);
		player.RadResistText = Text("RadResistText", player.RadiationActiveObject.transform).gameObject;
		// Hidden only after its text child is made, so the text sits under it and is hidden along
		// with it.
		player.RadiationActiveObject.SetActive(false);

		// Always made here, without checking for an existing camera.
		GameObject camera = Make("Main Camera", null, "MainCamera");
		camera.AddComponent<Camera>();
		camera.AddComponent<OrbitCamera>();

		GameObject hitCollider = Make("PlayerHitCollider");
		hitCollider.AddComponent<Collider>().isTrigger = true;
		hitCollider.AddComponent<PlayerHitColliderInteractionController>();

		GameObject topBar = Panel("TopBarPanel", ui.transform);
		// This config button and back icon are the ones BuildSettings later finds and leaves in
		// place.
		Button("Button_Config_Window", topBar.transform).gameObject.AddComponent<ButtonActionToggleWindowPanel>().window = "Config";
		Make("ConfigBackIcon", topBar.transform).AddComponent<GUITexture>();
		GameObject bottomBar = Panel("BottomBar", ui.transform);
		bottomBar.AddComponent<BottomBarConstantRelay>();
		HotBar(bottomBar.transform);
		StatBars(Panel("TopStatBar", ui.transform).transform);

		GameObject controlPanel = Panel("ControlPanel", ui.transform);
		PcController keys = pc.AddComponent<PcController>();
		// Each action button is a holder with an image button and a text named after the holder,
		// such as "JumpActionButtonText".
		keys.FirstAction = ActionButton("MainActionButton", "ActionButtonImage_", controlPanel.transform, ControlPanelActionButton.ActionButtonType.Main);
		keys.SecondaryAction = ActionButton("SecondaryActionButton", "SecondaryActionButtonImage_", controlPanel.transform, ControlPanelActionButton.ActionButtonType.Secondary);
		keys.JumpAction = ActionButton("JumpActionButton", "JumpActionButtonImage", controlPanel.transform, ControlPanelActionButton.ActionButtonType.Jump);
		keys.RunAction = ActionButton("RunActionButton", "RunActionButtonImage", controlPanel.transform, ControlPanelActionButton.ActionButtonType.Run);

		WeaponController weapons = Make("_Controllers").AddComponent<WeaponController>();
		weapons.WorldMapObject = Make("WorldMap", ui.transform);
		weapons.WorldMapPaperObject = Make("WorldMapPaper", ui.transform);
		weapons.WorldMapObject.SetActive(false);
		weapons.WorldMapPaperObject.SetActive(false);

		GameObject ground = Make("Landscape");
		// The ground is 2000 by 2000 and 1 high at y 254.08; bodies and spawners start at 254.58,
		// half a unit above that.
		ground.transform.position = new Vector3(0f, 254.08f, 0f);
		ground.AddComponent<Collider>().size = new Vector3(2000f, 1f, 2000f);
		GameObject swim = Make("SwimFloor");
		// The swim floor trigger sits at the same point as the Sea that BuildMobs makes.
		swim.transform.position = new Vector3(300f, 254f, 300f);
		swim.AddComponent<Collider>().isTrigger = true;
		swim.AddComponent<SwimFloor>();
		Make("Minimap").AddComponent<Minimap>();
		// Each resource stands 40 units from the origin on its own axis: the tree along +x, the
		// rock along -x and the cactus along -z.
		Resource("Tree", "tree", "Log", new Vector3(40f, 256f, 0f));
		Resource("Rock", "rock", "Stone", new Vector3(-40f, 255f, 0f));
		Resource("Cactus", "cactus", "Cactus", new Vector3(0f, 255f, -40f));

		Deployed("Wooden chest", "Interactive").AddComponent<Item_Crate>();
		Deployed("Firepit", "fire").AddComponent<Fire_Cook>();
		Deployed("Forge", "forge").AddComponent<Forge_Smelt>();
		Deployed("Wooden foundation", "BuildingFoundation").AddComponent<BuildingDamageObject>();
		Deployed("Wooden wall", "BuildingWood").AddComponent<BuildingDamageObject>();
		// Walks item ids 1 to 199 and adds a placed form for each deployable whose prefab
		// Resources.Load does not find. Items in the "Building" crafting tab get the BuildingWood
		// tag and the damage script; the rest get the Interactive tag.
		for (int i = 1; i < 200; i++)
		{
			Inventory_Item item = InventoryItemList.getItemNameFromId(i);
			if (item.InventoryItemTypeObject != Inventory_Item.InventoryItemType.Deployable || Resources.Load("Prefabs/Deployed/Deployed_" + item.ItemName, typeof(GameObject)) != null)
				continue;
			if (item.CraftingTabType == "Building")
				Deployed(item.ItemName, "BuildingWood").AddComponent<BuildingDamageObject>();
			else
				Deployed(item.ItemName, "Interactive");
		}
		// The boat's vehicle part is a child named "Boatx" under the boat prefab, tagged Vehicle;
		// BuildMobs looks up this child to set its riders.
		GameObject boat = Placed(Make("Boatx", Prefab("Prefabs/Deployed/Deployed_Wooden boat").transform, "Vehicle"), "Wooden boat");
		boat.AddComponent<Rigidbody>();
		boat.AddComponent<BoatDrive>();
		boat.AddComponent<BoatControllerInteract>();
		Make("_DeployManager").AddComponent<DeployManager>();
	}

	/// <summary>A tree, rock or cactus standing in the world, giving the item named when it is hit.</summary>
	static void Resource(string name, string tag, string itemName, Vector3 position)
	{
		GameObject go = Make(name, null, tag);
		go.transform.position = position;
		go.AddComponent<Collider>();
		go.AddComponent<InworldItem>().ItemName = itemName;
	}

	/// <summary>The placed form of a deployable item, as Resources "Prefabs/Deployed/Deployed_&lt;item&gt;".</summary>
	static GameObject Deployed(string itemName, string tag)
	{
		// For "Firepit" the path is "Prefabs/Deployed/Deployed_Firepit", and both the item name
		// and the save name are "Firepit".
		return Placed(Prefab("Prefabs/Deployed/Deployed_" + itemName, tag), itemName);
	}

	/// <summary>What a placed item carries: its collider, its look (for the highlight), its name and its saved record.</summary>
	static GameObject Placed(GameObject go, string itemName)
	{
		go.AddComponent<Collider>();
		go.AddComponent<Renderer>();
		go.AddComponent<InworldItem>().ItemName = itemName;
		go.AddComponent<DeploySaving>().ItemName = itemName;
		return go;
	}

	/// <summary>A player's body, tagged Player, hidden until Player.Start shows the one of the player's gender.</summary>
	static GameObject Character(string name)
	{
		GameObject body = Make(name, null, "Player");
		// Every body starts at (0, 254.58, 0) with its controller center 1 unit up; players walk
		// at 4 and run at 6.
		body.transform.position = new Vector3(0f, 254.58f, 0f);
		body.AddComponent<CharacterController>().center = new Vector3(0f, 1f, 0f);
		body.AddComponent<Animator>();
		body.AddComponent<thirdPersonAnimator>();
		CharController controller = body.AddComponent<CharController>();
		controller.IsPlayerInput = true;
		controller.WalkForwardSpeed = 4f;
		controller.RunForwardSpeed = 6f;
		// Five footstep slots, left empty here.
		controller.FootstepSounds = new AudioClip[5];
		GameObject holder = Make("WeaponHolder", body.transform);
		holder.AddComponent<WeaponHolder>();
		// Uses the same id range as the deployable loop. A Tool, Bow or Gun item named X gets a
		// child "WORN_X" under the weapon holder.
		for (int i = 1; i < 200; i++)
		{
			Inventory_Item item = InventoryItemList.getItemNameFromId(i);
			if (item.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Tool || item.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Bow || item.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Gun)
				Make("WORN_" + item.ItemName, holder.transform);
		}
		// Deactivated last, after all of its children exist.
		body.SetActive(false);
		return body;
	}

	/// <summary>
	/// Every panel carries TopPanelEffect, the same script whose HiddenY BuildSettings reads for a
	/// new top bar.
	/// </summary>
	static GameObject Panel(string name, Transform parent)
	{
		GameObject panel = Make(name, parent);
		panel.AddComponent<TopPanelEffect>();
		return panel;
	}

	static GameObject ActionButton(string name, string imageName, Transform parent, ControlPanelActionButton.ActionButtonType type)
	{
		GameObject button = Make(name, parent);
		Button(imageName, button.transform);
		Text(name + "Text", button.transform);
		button.AddComponent<ControlPanelActionButton>().ButtonType = type;
		return button;
	}

	/// <summary>The hot bar: slots 0-7 of the bag, the border of the chosen one and the large cell.</summary>
	static void HotBar(Transform parent)
	{
		GameObject bar = Make("ConstantInventory", parent);
		ConstantInventoryPrefab prefab = bar.AddComponent<ConstantInventoryPrefab>();
		// Eight cells for bag slots 0 to 7; each cell's health bar holder is stored in
		// itemHealthBars at the same index.
		prefab.itemHealthBars = new GameObject[8];
		for (int i = 0; i < 8; i++)
		{
			GUITexture cell = Button("ConstantCell " + i, bar.transform, "ConstantInventoryItem");
			cell.gameObject.AddComponent<InventoryCellEffect>();
			Make("ConstantCellImage" + i, cell.transform).AddComponent<GUITexture>();
			Text("ConstantCellText" + i, cell.transform);
			// Hot key labels are one-based: cell 0 shows "1" and cell 7 shows "8".
			Text("ConstantCellHotKeyText" + i, cell.transform).text = (i + 1).ToString();
			prefab.itemHealthBars[i] = HealthBar("CellHealthBarHolder" + i, cell.transform);
		}
		prefab.SelectedItemBorder = Make("SelectedItemBorder", bar.transform);
		prefab.MainSelectedItem = Make("MainSelectedItem", bar.transform);
		Make("MainSelectedItemImage", prefab.MainSelectedItem.transform).AddComponent<GUITexture>();
		Text("MainSelectedItemNameText", prefab.MainSelectedItem.transform);
		prefab.MainItemHealthBar = HealthBar("MainItemHealthBar", prefab.MainSelectedItem.transform);
	}

	/// <summary>
	/// A holder with one child named "CellHealthBar", used for both the cell bars and the main item
	/// bar.
	/// </summary>
	static GameObject HealthBar(string name, Transform parent)
	{
		GameObject bar = Make(name, parent);
		Make("CellHealthBar", bar.transform);
		return bar;
	}

	/// <summary>The stat bars and texts, and the skill levels with their gained-experience texts.</summary>
	static void StatBars(Transform parent)
	{
		GameObject stats = Make("PlayerStatUI", parent);
		foreach (string stat in StatNames)
		{
			Make("ProgressBarPlayerStat" + stat, stats.transform);
			Text("PlayerStatText" + stat, stats.transform);
		}
		// Overheat gets a bar but no text, which is why it is not in StatNames.
		Make("ProgressBarPlayerStatOverheat", stats.transform);
		GameObject levels = Make("PlayerLevelUI", parent);
		foreach (string skill in PlayerLevelFunctions.GetPlayerLevelNames())
		{
			Make("ProgressBarPlayerStat" + skill + "Level", levels.transform);
			Text("PlayerStatText" + skill + "Level", levels.transform);
			// The added-experience texts hang under parent rather than under PlayerLevelUI, and
			// each one gets FadeTextLine.
			Text("PlayerStatText" + skill + "AddedExp", parent).gameObject.AddComponent<FadeTextLine>();
		}
	}
}
