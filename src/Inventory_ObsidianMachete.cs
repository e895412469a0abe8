/*
 * Describes the obsidian machete, a Weaponry item with 35000 durability and a 7.2 damage
 * multiplier. Both are higher than the obsidian pickaxe's 30000 and 6.5. The constructor assigns
 * fixed values only, adds the enemy tag and builds a recipe of twenty-five obsidian and one animal
 * hide.
 */
using UnityEngine;

public class Inventory_ObsidianMachete:Inventory_Item{
	
	//Default constructor
	public Inventory_ObsidianMachete(){
		//Base
		ItemID = 87;
		ItemName = "Obsidian machete";
		PluralName = "Obsidian machetes";
		ItemDescription = "Strong and rare machete.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Weapons/obsidianMachete", typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1;
		ExperienceGainAmount = 120;
		
		//Consumable
		ItemConsumable = false;
		
		//Degradable
		ItemDegradable = true;
		ItemMaxHealth = 35000;
		// Copies the max set above, so it starts at 35000.
		CurrentHealth = ItemMaxHealth;
		
		DamageMultiplier = 7.2f;
		//Wearable
		ItemWearable = true;
		ItemWornOn = "";
		
		//Equippable
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.Tool;
		WeaponAnimationState = "AttackingPickaxe";
		WeaponSecondaryAnimationState = "";
		fireTime = 1.0f;
		secondaryFireTime = 1.0f;
		
		// -10 here, while the obsidian hammer, hatchet, pickaxe and shovel use -5.
		fireStaminaCost = -10;
		
		//Animation
		animParam = 1.0f;
		//length of item
		
		//Strings
		TagsUsableWith.Add ("enemy");
		//Craftable
		ItemCraftable = true;
		CraftTimePer = 10.0f;
		
		CraftingTabType = "Weaponry";
		Inventory_Obsidian obsidian = new Inventory_Obsidian();
		obsidian.ItemAmount = 25;
		Inventory_AnimalHide hide = new Inventory_AnimalHide();
		hide.ItemAmount = 1;
		ItemsNeededToCraft.Add(obsidian);
		ItemsNeededToCraft.Add(hide);
		
	}	
	public override void setAnimParam ()
	{
		// set length of item here
		animParam = 1.0f;
	}
	
}
