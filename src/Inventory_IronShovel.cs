/*
 * Declares the iron shovel, a Tool marked with the Shovel loot tool type that uses the Digging
 * animation. The only tag its constructor adds is Interactive. It is crafted from one iron shovel
 * head and three wood logs. DamageMultiplier and the secondary fire fields are never set, so they
 * keep whatever Inventory_Item gives them.
 */
using UnityEngine;

public class Inventory_IronShovel:Inventory_Item{
	
	//Default constructor
	public Inventory_IronShovel()
	{
		ItemID = 96;
		ItemName = "Iron shovel";
		PluralName = "Iron shovels";
		ItemDescription = "Used for gathering materials.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Tools/ironShovel", typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1;
		ExperienceGainAmount = 60;
		
		ItemConsumable = false;
		
		//Degradable
		ItemDegradable = true;
		ItemMaxHealth = 8000;
		// Set after the max so durability starts full at 8000.
		CurrentHealth = ItemMaxHealth;
		
		//Wearable
		ItemWearable = true;
		ItemWornOn = "";
		
		InventoryItemLootToolType = Inventory_Item.InventoryLootToolType.Shovel;
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.Tool;
		
		ItemCraftable = true;
		CraftTimePer = 10.0f;
		
		//Craftable
		CraftingTabType = "Tools";
		Inventory_IronShovelHead head = new Inventory_IronShovelHead();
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
		
		fireStaminaCost = -10;
		
	}
	
	public override void setAnimParam ()
	{
		// set length of item here
		animParam = 1.0f;
	}
	
	
}
