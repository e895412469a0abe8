/*
 * Defines the steel shovel, a Tool with the Shovel loot tool type, the Digging animation and the
 * Interactive tag. It is crafted from one steel shovel head and three wood logs. Like the iron and
 * obsidian shovels, it sets no DamageMultiplier or secondary fire fields. Those keep whatever
 * Inventory_Item gives them.
 */
using UnityEngine;

public class Inventory_SteelShovel:Inventory_Item{
	
	//Default constructor
	public Inventory_SteelShovel()
	{
		ItemID = 98;
		ItemName = "Steel shovel";
		PluralName = "Steel shovels";
		ItemDescription = "Used for gathering materials.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Tools/steelShovel", typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1;
		ExperienceGainAmount = 80;
		
		//Consumable
		ItemConsumable = false;
		
		//Degradable
		ItemDegradable = true;
		ItemMaxHealth = 13000;
		// Set after the max so it starts full at 13000.
		CurrentHealth = ItemMaxHealth;
		fireStaminaCost = -5;
		
		//Wearable
		ItemWearable = true;
		ItemWornOn = "";
		
		InventoryItemLootToolType = Inventory_Item.InventoryLootToolType.Shovel;
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.Tool;
		
		ItemCraftable = true;
		CraftTimePer = 10.0f;
		
		//Craftable
		CraftingTabType = "Tools";
		Inventory_SteelShovelHead head = new Inventory_SteelShovelHead();
		head.ItemAmount = 1;
		Inventory_WoodLogs logs = new Inventory_WoodLogs();
		logs.ItemAmount = 3;
		ItemsNeededToCraft.Add(head);
		ItemsNeededToCraft.Add(logs);
		TagsUsableWith.Add("Interactive");
		
		//Equippable
		WeaponAnimationState = "Digging";
		fireTime = 1.0f;
		
		//Animation
		animParam = 1.0f;
	}
	override public void setAnimParam ()
	{
		// set length of item here
		animParam = 1.0f;
	}
	
	
}
