/*
 * Declares the stone hatchet: 3000 durability, a 1.2 damage multiplier and a -15 fire stamina
 * cost. It uses sword primary and kicking secondary animations and is crafted from three stone
 * plus two wood logs. Its tags cover enemy, tree, cactus, both building tags and Interactive. As a
 * last step it sets a Sharp loot tool type, which the steel and obsidian hatchets do not set.
 */
using UnityEngine;

public class Inventory_StoneHatchet:Inventory_Item{
	
	//Default constructor
	public Inventory_StoneHatchet(){
		//Base
		ItemID = 3;
		ItemName = "Stone Hatchet";
		PluralName = "Stone Hatchets";
		ItemDescription = "Gets the job done.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Tools/StoneHatchet", typeof(Texture2D));
		ExperienceGainAmount = 35;
		ItemIsStackable = false;
		ItemAmount = 1;
		
		//Consumable
		ItemConsumable = false;
		
		//Degradable
		ItemDegradable = true;
		ItemMaxHealth = 3000;
		// Set after the max so it starts full at 3000.
		CurrentHealth = ItemMaxHealth;
		fireStaminaCost = -15;
		
		//Wearable
		ItemWearable = true;
		ItemWornOn = "";
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.Tool;
		
		ItemCraftable = true;
		CraftTimePer = 10.0f;
		
		//Craftable
		CraftingTabType = "Tools";
		Inventory_Stone stone = new Inventory_Stone();
		stone.ItemAmount = 3;
		Inventory_WoodLogs logs = new Inventory_WoodLogs();
		logs.ItemAmount = 2;
		ItemsNeededToCraft.Add(stone);
		ItemsNeededToCraft.Add(logs);
		
		//Equippable
		WeaponAnimationState = "AttackingSword";
		WeaponSecondaryAnimationState = "Kicking";
		fireTime = 1.0f;
		secondaryFireTime = 1.0f;
		
		DamageMultiplier = 1.2f;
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
		
		//Equippable
		InventoryItemLootToolType = Inventory_Item.InventoryLootToolType.Sharp;
	}
	
	public override void setAnimParam ()
	{
		// set length of item here
		animParam = 1.0f;
	}
	
}
