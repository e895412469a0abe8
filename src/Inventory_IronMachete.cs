/*
 * Defines the iron machete by filling inherited Inventory_Item fields in its constructor: display
 * text, icon, durability, damage, animation, usable tags and recipe. All values are fixed
 * literals. The Weaponry recipe creates one iron machete blade and one animal hide as new item
 * instances, so their constructors run as part of this one. setAnimParam only resets animParam to
 * the 1.0 the constructor already set.
 */
using UnityEngine;

public class Inventory_IronMachete:Inventory_Item{
	
	//Default constructor
	public Inventory_IronMachete(){
		//Base
		ItemID = 67;
		ItemName = "Iron machete";
		PluralName = "Iron machetes";
		ItemDescription = "Strong, hand made machete.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Weapons/ironMachete", typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1;
		ExperienceGainAmount = 60;
		
		//Consumable
		ItemConsumable = false;
		
		//Degradable
		ItemDegradable = true;
		ItemMaxHealth = 8000;
		// Copies the max assigned just above, so the machete starts full at 8000; placing it
		// before that line would copy the older value instead.
		CurrentHealth = ItemMaxHealth;
		
		DamageMultiplier = 4.0f;
		//Wearable
		ItemWearable = true;
		ItemWornOn = "";
		
		//Equippable
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.Tool;
		WeaponAnimationState = "AttackingPickaxe";
		WeaponSecondaryAnimationState = "";
		fireTime = 1.0f;
		secondaryFireTime = 1.0f;
		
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
		Inventory_IronMacheteBlade blade = new Inventory_IronMacheteBlade();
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
