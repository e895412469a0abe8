/*
 * Describes the wooden shovel as a wearable, degradable Tool. The constructor sets its durability,
 * Shovel loot tool type, digging animation and a recipe of three wood logs, and setAnimParam
 * returns animParam to the 1.0 the constructor starts it at.
 */
using UnityEngine;

/// <summary>
/// Wooden shovel, the weakest digging tool, marked with the Shovel loot tool type.
/// </summary>
public class Inventory_WoodenShovel : Inventory_Item
{
	public Inventory_WoodenShovel()
	{
		ItemID = 112;
		ItemName = "Wooden shovel";
		PluralName = "Wooden shovels";
		ItemDescription = "Used for gathering materials.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Tools/woodenShovel", typeof(Texture2D));

		// general attributes
		ItemIsStackable = false;

		ItemAmount = 1;

		ExperienceGainAmount = 35;

		ItemConsumable = false;
		ItemDegradable = true;
		ItemMaxHealth = 3000;
		// This must follow the ItemMaxHealth line so that a new shovel starts at full durability,
		// 3000; in the other order it would copy whatever ItemMaxHealth held before.
		CurrentHealth = ItemMaxHealth;

		ItemWearable = true;
		InventoryItemLootToolType = InventoryLootToolType.Shovel;
		InventoryItemTypeObject = InventoryItemType.Tool;

		// crafting attributes
		ItemCraftable = true;
		CraftTimePer = 10.0f;
		CraftingTabType = "Tools";

		Inventory_WoodLogs logs = new Inventory_WoodLogs();
		logs.ItemAmount = 3;
		ItemsNeededToCraft.Add(logs);

		// weapon attributes
		WeaponAnimationState = "Digging";

		fireTime = 1.0f;
		fireStaminaCost = -15;

		animParam = 1.0f;

		TagsUsableWith.Add("Interactive");
	}

	public override void setAnimParam()
	{
		animParam = 1.0f;
	}
}
