/*
 * Sets up the obsidian hammer in its constructor: text, icon, 30000 durability, a 4.5 damage
 * multiplier, pickaxe-style attack animation and the enemy tag. Its Tools recipe is ten obsidian
 * and two wood logs. Each ingredient is an item instance whose ItemAmount holds the count.
 */
using UnityEngine;

public class Inventory_ObsidianHammer:Inventory_Item{
	
	//Default constructor
	public Inventory_ObsidianHammer(){
		//Base
		ItemID = 88;
		ItemName = "Obsidian hammer";
		PluralName = "Obsidian hammers";
		ItemDescription = "A tool used on anvils.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Tools/obsidianHammer", typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1;
		ExperienceGainAmount = 120;
		
		//Consumable
		ItemConsumable = false;
		// Same value as the steel hammer; the stone hammer uses -15.
		fireStaminaCost = -5;
		
		//Degradable
		ItemDegradable = true;
		ItemMaxHealth = 30000;
		// Assigned after the max so the hammer begins at full durability.
		CurrentHealth = ItemMaxHealth;
		
		DamageMultiplier = 4.5f;
		//Wearable
		ItemWearable = true;
		ItemWornOn = "";
		
		//Equippable
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.Tool;
		WeaponAnimationState = "AttackingPickaxe";
		WeaponSecondaryAnimationState = "";
		fireTime = 1.0f;
		secondaryFireTime = 1.0f;
		
		//Animation
		animParam = 1.0f;
		//length of item
		
		//Strings
		TagsUsableWith.Add ("enemy");
		
		//Craftable
		ItemCraftable = true;
		CraftTimePer = 10.0f;
		
		
		CraftingTabType = "Tools";
		Inventory_Obsidian obsidian = new Inventory_Obsidian();
		obsidian.ItemAmount = 10;
		Inventory_WoodLogs logs = new Inventory_WoodLogs();
		logs.ItemAmount = 2;
		ItemsNeededToCraft.Add(obsidian);
		ItemsNeededToCraft.Add(logs);
		
	}
	public override void setAnimParam ()
	{
			// set length of item here
			animParam = 1.0f;
	}
	
}
