/*
 * Sets up the steel hammer: 13000 durability, a 3.0 damage multiplier, the pickaxe-style attack
 * animation and the enemy tag. It sits between the stone hammer (3000, 1.1) and the obsidian
 * hammer (30000, 4.5). Its Tools recipe is one steel hammer head and two wood logs.
 */
using UnityEngine;

public class Inventory_SteelHammer:Inventory_Item{
	
	//Default constructor
	public Inventory_SteelHammer(){
		//Base
		ItemID = 60;
		ItemName = "Steel hammer";
		PluralName = "Steel hammers";
		ItemDescription = "A tool used on anvils.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Tools/steelHammer", typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1;
		ExperienceGainAmount = 80;
		
		//Consumable
		ItemConsumable = false;
		fireStaminaCost = -5;
		
		//Degradable
		ItemDegradable = true;
		ItemMaxHealth = 13000;
		// Follows ItemMaxHealth so the hammer starts at 13000.
		CurrentHealth = ItemMaxHealth;
		
		DamageMultiplier = 3.0f;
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
		Inventory_SteelHammerHead head = new Inventory_SteelHammerHead();
		head.ItemAmount = 1;
		Inventory_WoodLogs logs = new Inventory_WoodLogs();
		logs.ItemAmount = 2;
		ItemsNeededToCraft.Add(head);
		ItemsNeededToCraft.Add(logs);
		
	}
	public override void setAnimParam ()
	{
		// set length of item here
		animParam = 1.0f;
	}
	
}
