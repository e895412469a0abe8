/*
 * Sets up the stone hammer with 3000 durability, a 1.1 damage multiplier and a fire stamina cost
 * of -15. Its durability and damage are lower than those of the steel and obsidian hammers. It
 * attacks with the pickaxe animation and adds just the enemy tag. It is crafted from three stone
 * and two wood logs.
 */
using UnityEngine;

public class Inventory_StoneHammer:Inventory_Item{
	
	//Default constructor
	public Inventory_StoneHammer(){
		//Base
		ItemID = 32;
		ItemName = "Stone hammer";
		PluralName = "Stone hammers";
		ItemDescription = "A tool used on anvils.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Tools/stoneHammer", typeof(Texture2D));
		ExperienceGainAmount = 35;
		ItemIsStackable = false;
		ItemAmount = 1;
		fireStaminaCost = -15;
		
		//Consumable
		ItemConsumable = false;
		
		//Degradable
		ItemDegradable = true;
		ItemMaxHealth = 3000;
		// Follows the max so the hammer starts at 3000.
		CurrentHealth = ItemMaxHealth;
		
		DamageMultiplier = 1.1f;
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
		Inventory_Stone stone = new Inventory_Stone();
		stone.ItemAmount = 3;
		Inventory_WoodLogs logs = new Inventory_WoodLogs();
		logs.ItemAmount = 2;
		ItemsNeededToCraft.Add(stone);
		ItemsNeededToCraft.Add(logs);
		
	}
	public override void setAnimParam ()
	{
		// set length of item here
		animParam = 1.0f;
	}
	
}
