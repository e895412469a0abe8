/*
 * Sets up the obsidian hatchet: text, icon, 30000 durability and a recipe of fifteen obsidian plus
 * two wood logs. It uses sword-style primary and kicking secondary animations with a 3.75 damage
 * multiplier. Its usable tags are enemy, tree, cactus, both building tags and Interactive. The
 * pickaxes add rock where this hatchet adds tree and cactus.
 */
using UnityEngine;

public class Inventory_ObsidianHatchet:Inventory_Item{
	
	//Default constructor
	public Inventory_ObsidianHatchet(){
		//Base
		ItemID = 90;
		ItemName = "Obsidian Hatchet";
		PluralName = "Obsidian Hatchets";
		ItemDescription = "Stronger and rare hatchet.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Tools/obsidianHatchet", typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1;
		ExperienceGainAmount = 120;
		
		ItemConsumable = false;
		
		//Degradable
		ItemDegradable = true;
		ItemMaxHealth = 30000;
		// Follows ItemMaxHealth so the hatchet starts full at 30000.
		CurrentHealth = ItemMaxHealth;
		fireStaminaCost = -5;
		
		//Wearable
		ItemWearable = true;
		ItemWornOn = "";
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.Tool;
		
		ItemCraftable = true;
		CraftTimePer = 10.0f;
		
		//Craftable
		CraftingTabType = "Tools";
		// Creating these ingredients runs their own constructors now.
		Inventory_Obsidian obsidian = new Inventory_Obsidian();
		obsidian.ItemAmount = 15;
		Inventory_WoodLogs logs = new Inventory_WoodLogs();
		logs.ItemAmount = 2;
		ItemsNeededToCraft.Add(obsidian);
		ItemsNeededToCraft.Add(logs);
		
		//Equippable
		WeaponAnimationState = "AttackingSword";
		WeaponSecondaryAnimationState = "Kicking";
		fireTime = 1.0f;
		secondaryFireTime = 1.0f;
		
		DamageMultiplier = 3.75f;
		//Animation
		animParam = 1.0f;
		//length of item
		
		//Strings
		TagsUsableWith.Add ("enemy");
		
		TagsUsableWith.Add ("tree");
		TagsUsableWith.Add ("cactus");
		TagsUsableWith.Add ("BuildingFoundation");
		TagsUsableWith.Add ("BuildingWood");
		TagsUsableWith.Add ("Interactive");
	}
	
	public override void setAnimParam ()
	{
		// set length of item here
		animParam = 1.0f;
	}
	
}
