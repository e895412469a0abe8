using UnityEngine;

public static partial class GameScenes
{
	/// <summary>
	/// The bag and its item details, the chest's panel and its item details, the worn clothes with
	/// their details, the drop confirmation and, in the main world, the clothes holder the worn
	/// pieces show on.
	/// </summary>
	static partial void AddBagWindows(MainMenuManager manager)
	{
		manager.InventoryPanelPrefab = BagPanel();
		manager.ItemInventoryPanelPrefab = ChestPanel();
		manager.ItemDetailsPrefabRight = ItemDetails("Prefabs/UI/ItemDetailsRight");
		manager.ItemInventoryItemDetailsPrefab = ItemDetails("Prefabs/UI/ItemInventoryItemDetails");
		manager.EquipPanelPrefab = EquipPanel();
		manager.EquipItemDetailsPrefab = EquipDetails();
		manager.ConfirmDropItemPrefab = ConfirmDrop();
		if (Application.loadedLevelName == "MainWorld")
			ClothesHolder();
	}

	/// <summary>
	/// The bag: 16 cells "LeftSidePanel/Cell n", whose details open on the right, the selection
	/// border, the marker of a move, and the button that opens the worn clothes.
	/// </summary>
	static GameObject BagPanel()
	{
		GameObject root = Prefab("Prefabs/UI/InventoryPanel", "InventoryPanel");
		PlayerInventoryPrefab bag = root.AddComponent<PlayerInventoryPrefab>();
		bag.itemHealthBars = Cells(Make("LeftSidePanel", root.transform).transform, string.Empty, "InventoryItem", "Inventory", "ItemDetails InventoryRight");
		bag.SelectedItemBorder = Hidden("SelectedItemBorder", root.transform, "SelectedBorder");
		bag.MovingCellsParent = Hidden("MovingCells", root.transform, null);
		GameObject equip = Button("Button_Equip_Window", root.transform).gameObject;
		equip.AddComponent<ButtonActionClick>();
		equip.AddComponent<ButtonActionToggleWindowPanel>().window = "Equip";
		return root;
	}

	/// <summary>The chest: 16 cells "RightSidePanel/Cell n", whose details open on the left in the bag's place.</summary>
	static GameObject ChestPanel()
	{
		GameObject root = Prefab("Prefabs/UI/ItemInventoryPanel", "ItemInventoryPanel");
		ItemInventoryPrefab chest = root.AddComponent<ItemInventoryPrefab>();
		chest.itemHealthBars = Cells(Make("RightSidePanel", root.transform).transform, "ItemInventory_", "ItemInventoryItem", "ItemDetails InventoryLoot", "ItemInventory");
		chest.SelectedItemBorder = Hidden("SelectedItemBorder", root.transform, "SelectedBorder");
		chest.MovingCellsParent = Hidden("MovingCells", root.transform, null);
		return root;
	}

	/// <summary>
	/// The 16 cells of a grid, each a button with its image, amount and health bar; a click selects
	/// it, and its first selection opens the details in the panels named. Returns the health bars.
	/// </summary>
	static GameObject[] Cells(Transform side, string prefix, string tag, string leftPanel, string rightPanel)
	{
		GameObject[] bars = new GameObject[16];
		for (int i = 0; i < 16; i++)
		{
			GameObject cell = Button("Cell " + i, side, tag).gameObject;
			cell.AddComponent<InventoryCellEffect>();
			cell.AddComponent<InventoryItemCell>();
			ButtonActionToggleWindowPanel details = cell.AddComponent<ButtonActionToggleWindowPanel>();
			details.leftPanel = leftPanel;
			details.rightPanel = rightPanel;
			details.window = string.Empty;
			Make(prefix + "CellImage" + i, cell.transform).AddComponent<GUITexture>();
			Text(prefix + "CellText" + i, cell.transform);
			bars[i] = Make(prefix + "CellHealth" + i, cell.transform);
			Make(prefix + "CellHealthBar", bars[i].transform);
		}
		return bars;
	}

	/// <summary>
	/// An item's details: icon, name, description, amount, effect rows, health bar, clothing bonuses
	/// and the three buttons "ItemDetailsButton n" (hidden until the item's details label them).
	/// </summary>
	static GameObject ItemDetails(string path)
	{
		GameObject root = Prefab(path, "ItemDetailsPanel");
		ItemDetailsPrefab details = root.AddComponent<ItemDetailsPrefab>();
		Make("ItemDetailsImageIcon", root.transform).AddComponent<GUITexture>();
		Text("ItemDetailsNameText", root.transform);
		Text("ItemDetailsDescriptionText", root.transform);
		Text("ItemDetailsAmountText", root.transform);
		for (int i = 0; i < 5; i++)
		{
			Text("PositiveEffectItemText " + i, root.transform);
			Text("NegativeEffectItemText " + i, root.transform);
		}
		details.ThisHealthBar = Make("ItemDetailsHealth", root.transform);
		Make("CellHealthBARItemDetails", details.ThisHealthBar.transform);
		details.ThisWornIcon = Make("ItemDetailsWornIcon", root.transform);
		details.ThisWornIcon.AddComponent<GUITexture>();
		details.ClothingDetailsObject = Bonuses(root.transform);
		details.UsageButtons = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			details.UsageButtons[i] = Button("ItemDetailsButton " + i, root.transform, "ItemDetailsButton").gameObject;
			details.UsageButtons[i].AddComponent<InventoryCellEffect>();
			Text("Label", details.UsageButtons[i].transform);
			details.UsageButtons[i].SetActive(false);
		}
		return root;
	}

	/// <summary>The armour, temperature, stamina and radiation bonuses of a piece of clothing.</summary>
	static GameObject Bonuses(Transform parent)
	{
		GameObject bonuses = Make("ClothingDetails", parent);
		foreach (string bonus in new[] { "ArmorBonus", "TemperatureBonus", "StaminaBonus", "RadiationBonus" })
			Text(bonus, bonuses.transform);
		return bonuses;
	}

	/// <summary>The worn clothes, the window "Equip": six cells "EquipCell n" (head, torso, pants, shoes, mask, vest).</summary>
	static GameObject EquipPanel()
	{
		GameObject root = Prefab("Prefabs/UI/EquipPanel", "EquipPanel");
		PlayerEquipPrefab equip = root.AddComponent<PlayerEquipPrefab>();
		equip.itemHealthBars = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			GameObject cell = Button("EquipCell " + i, root.transform).gameObject;
			cell.AddComponent<EquipMainPanelItemDetailsButton>();
			Make("EquipCellItemImage " + i, cell.transform).AddComponent<GUITexture>();
			equip.itemHealthBars[i] = Make("EquipCellHealth" + i, cell.transform);
			Make("CellHealthBar", equip.itemHealthBars[i].transform);
		}
		return root;
	}

	/// <summary>A worn piece's details with its bonuses and the button that takes it off.</summary>
	static GameObject EquipDetails()
	{
		GameObject root = Prefab("Prefabs/UI/EquipItemDetails", "EquipItemDetailsPanel");
		EquipItemDetailsPrefab details = root.AddComponent<EquipItemDetailsPrefab>();
		details.NameText = Text("NameText", root.transform).gameObject;
		details.DescriptionText = Text("DescriptionText", root.transform).gameObject;
		details.ItemTexture = Make("ItemTexture", root.transform);
		details.ItemTexture.AddComponent<GUITexture>();
		details.ClothingDetailsObject = Bonuses(root.transform);
		Button("TakeOffButton", root.transform).gameObject.AddComponent<EquipItemTakeOff>();
		return root;
	}

	/// <summary>The overlap that asks before a drop, with its Yes and No buttons.</summary>
	static GameObject ConfirmDrop()
	{
		GameObject root = Prefab("Prefabs/UI/ConfirmDropItem", "OverlapConfirmWindow");
		ConfirmDropItemPrefab confirm = root.AddComponent<ConfirmDropItemPrefab>();
		confirm.TitleText = Text("TitleText", root.transform);
		confirm.DescriptionText = Text("DescriptionText", root.transform);
		foreach (string name in new[] { "OverlapConfirmButton", "OverlapDeclineButton" })
		{
			GameObject button = Button(name, root.transform, "ConfirmDropButton").gameObject;
			button.AddComponent<InventoryCellEffect>();
			Text("Label", button.transform);
		}
		return root;
	}

	/// <summary>The player's clothes: one hidden piece for each wearable item, named as the item, and the hair.</summary>
	static void ClothesHolder()
	{
		ClothesHolderHandler holder = Make("ClothesHolder").AddComponent<ClothesHolderHandler>();
		holder.hairGameObject = Make("Hair");
		for (int i = 1; i < 200; i++)
		{
			Inventory_Item item = InventoryItemList.getItemNameFromId(i);
			if (item.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Clothing)
				Make(item.ItemName, holder.transform);
		}
	}

	static GameObject Hidden(string name, Transform parent, string tag)
	{
		GameObject go = Make(name, parent, tag);
		go.SetActive(false);
		return go;
	}
}
