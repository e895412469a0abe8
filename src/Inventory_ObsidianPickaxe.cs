/*
 * Sets up the obsidian pickaxe: 30000 durability, a 6.5 damage multiplier and the pickaxe attack
 * animation. It gets tags for enemy, rock, both building tags and Interactive. Its Tools recipe
 * asks for twenty obsidian and two wood logs, created as item instances whose ItemAmount carries
 * each count. setAnimParam only puts animParam back to the 1.0 the constructor set.
 */
using UnityEngine;

public class Inventory_ObsidianPickaxe:Inventory_Item{
	
	//Default constructor
	public Inventory_ObsidianPickaxe(){
		//Base
		ItemID = 89;
		ItemName = "Obsidian pickaxe";
		PluralName = "Obsidian pickaxes";
		ItemDescription = "Stronger and rare pickaxe.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Tools/obsidianPickaxe", typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1;
		ExperienceGainAmount = 120;
		
		//Consumable
		ItemConsumable = false;
		
		//Degradable
		ItemDegradable = true;
		ItemMaxHealth = 30000;
		// Copies the max from the previous line, so the pickaxe starts full.
		CurrentHealth = ItemMaxHealth;
		
		DamageMultiplier = 6.5f;
		//Wearable
		ItemWearable = true;
		ItemWornOn = "";
		
		fireStaminaCost = -5;
		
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
		TagsUsableWith.Add ("rock");
		TagsUsableWith.Add ("BuildingFoundation");
		TagsUsableWith.Add ("BuildingWood");
		TagsUsableWith.Add ("Interactive");
		
		//Craftable
		ItemCraftable = true;
		CraftTimePer = 10.0f;
		
		CraftingTabType = "Tools";
		Inventory_Obsidian obsidian = new Inventory_Obsidian();
		obsidian.ItemAmount = 20;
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
