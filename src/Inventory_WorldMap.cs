using UnityEngine;

/// <summary>
/// World map. While it is held, the map of the island is shown in the player's hands.
/// </summary>
public class Inventory_WorldMap : Inventory_Item
{
	public Inventory_WorldMap()
	{
		ItemID = 113;
		ItemName = "World map";
		PluralName = "World maps";
		ItemDescription = "Shows the whole island.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D)Resources.Load("Images/Tools/worldMap", typeof(Texture2D));

		// general attributes
		ItemIsStackable = false;

		ItemAmount = 1;

		ExperienceGainAmount = 30;

		ItemConsumable = false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;

		ItemWearable = false;
		InventoryItemTypeObject = InventoryItemType.None;

		// crafting attributes
		ItemCraftable = true;
		CraftTimePer = 10.0f;
		CraftingTabType = "Miscellaneous";

		Inventory_AnimalHide hide = new Inventory_AnimalHide();
		hide.ItemAmount = 2;
		ItemsNeededToCraft.Add(hide);
		Inventory_Coal coal = new Inventory_Coal();
		coal.ItemAmount = 1;
		ItemsNeededToCraft.Add(coal);
	}
}
