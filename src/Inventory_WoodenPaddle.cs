/*
 * Defines the wooden paddle, a non-stackable, degradable Tool with 5000 health and a 1.05 damage
 * multiplier, usable with objects tagged enemy and crafted from fifteen logs and five string. The
 * constructor sets animParam to 1, and the setAnimParam override resets it to that same value.
 */
using UnityEngine;

//====================================================
//					ITEM ID: 93 
//				Wooden Paddle
//	Damage Multiplier: 1.05
//====================================================

public class Inventory_WoodenPaddle : Inventory_Item {
	public Inventory_WoodenPaddle() {

        ItemID = 93;
        ItemName = "Wooden paddle";
        PluralName = "Wooden paddles";
		ItemDescription = "Needed to paddle boats.";
        ItemMainUsageButton = string.Empty;
		
        ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Tools/woodPaddle", typeof(Texture2D));
		ExperienceGainAmount = 35;
		
		//equipment
		ItemIsStackable	= false;
		ItemAmount = 1;
		// Set to -15, the only fireStaminaCost assigned among these items.
		fireStaminaCost = -15;
		
		ItemConsumable = false;
		
		ItemDegradable = true;
		ItemMaxHealth = 5000;
		// Starts at full health: CurrentHealth copies ItemMaxHealth, so both are 5000.
		CurrentHealth = ItemMaxHealth;
		DamageMultiplier = 1.05f;
		
		ItemWearable = true;
		ItemWornOn = string.Empty;
        InventoryItemTypeObject = InventoryItemType.Tool;
		WeaponAnimationState = "AttackingPickaxe";
		WeaponSecondaryAnimationState = string.Empty;
		
		fireTime = 1f;
		secondaryFireTime = 1f;
		animParam = 1f;
		
		TagsUsableWith.Add("enemy");
		
		ItemCraftable = true;
		CraftTimePer = 10f;
		CraftingTabType = "Tools";
		
		Inventory_WoodLogs WLog = new Inventory_WoodLogs();
		WLog.ItemAmount = 15;
		ItemsNeededToCraft.Add(WLog);
		
		Inventory_String String = new Inventory_String();
		String.ItemAmount = 5;
		ItemsNeededToCraft.Add(String);
		
	}
	
	/// <summary>
	/// Resets animParam to the same 1f the constructor sets, so calling it on a fresh paddle
	/// changes nothing.
	/// </summary>
	public override void setAnimParam(){
		
		animParam = 1f;
	
	}
	
}
