/*
 * Declares the obsidian shovel, a Tool with the Shovel loot tool type, the Digging animation and
 * the Interactive tag. It is crafted from twenty-five obsidian and three wood logs. Unlike the
 * obsidian pickaxe and hatchet, it sets no DamageMultiplier or secondary fire values. Those stay
 * as Inventory_Item leaves them.
 */
using UnityEngine;

public class Inventory_ObsidianShovel:Inventory_Item{
	
	//Default constructor
	public Inventory_ObsidianShovel()
	{
		ItemID = 99;
		ItemName = "Obsidian shovel";
		PluralName = "Obsidian shovels";
		ItemDescription = "Used for making shovels.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Tools/obsidianShovel", typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1;
		ExperienceGainAmount = 120;
		
		//Consumable
		ItemConsumable = false;
		
		//Degradable
		ItemDegradable = true;
		ItemMaxHealth = 30000;
		// Set after the max so the shovel starts at 30000.
		CurrentHealth = ItemMaxHealth;
		
		fireStaminaCost = -5;
		
		//Wearable
		ItemWearable = true;
		ItemWornOn = "";
		
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.Tool;
		InventoryItemLootToolType = Inventory_Item.InventoryLootToolType.Shovel;
		
		ItemCraftable = true;
		CraftTimePer = 10.0f;
		
		//Craftable
		CraftingTabType = "Tools";
		Inventory_Obsidian obsidian = new Inventory_Obsidian();
		obsidian.ItemAmount = 25;
		Inventory_WoodLogs logs = new Inventory_WoodLogs();
		logs.ItemAmount = 3;
		ItemsNeededToCraft.Add(obsidian);
		ItemsNeededToCraft.Add(logs);
		TagsUsableWith.Add("Interactive");
		
		//Equippable
		WeaponAnimationState = "Digging";
		fireTime = 1.0f;
		
		//Animation
		animParam = 1.0f;
	}
	
	public override void setAnimParam ()
	{
		// set length of item here
		animParam = 1.0f;
	}
	
	
}
