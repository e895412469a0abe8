/*
 * Declares the steel machete, a Weaponry item with 13000 durability, a 4.75 damage multiplier, the
 * pickaxe attack animation and the enemy tag. Its recipe pairs one steel machete blade with one
 * animal hide. The iron machete follows the same pattern with its iron blade.
 */
using UnityEngine;

public class Inventory_SteelMachete:Inventory_Item{
	
	//Default constructor
	public Inventory_SteelMachete(){
		//Base
		ItemID = 68;
		ItemName = "Steel machete";
		PluralName = "Steel machetes";
		ItemDescription = "Stronger, hand made machete.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Weapons/steelMachete", typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1;
		ExperienceGainAmount = 80;
		
		//Consumable
		ItemConsumable = false;
		
		//Degradable
		ItemDegradable = true;
		ItemMaxHealth = 13000;
		// Copies the max from the line above so the machete starts full.
		CurrentHealth = ItemMaxHealth;
		
		DamageMultiplier = 4.75f;
		fireStaminaCost = -5;
		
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
		
		CraftingTabType = "Weaponry";
		Inventory_SteelMacheteBlade blade = new Inventory_SteelMacheteBlade();
		blade.ItemAmount = 1;
		Inventory_AnimalHide hide = new Inventory_AnimalHide();
		hide.ItemAmount = 1;
		ItemsNeededToCraft.Add(blade);
		ItemsNeededToCraft.Add(hide);
	}
	
	public override void setAnimParam ()
	{
		// set length of item here
		animParam = 1.0f;
	}
	
}
