using UnityEngine;

//====================================================
//					ITEM ID: 93 
//				Wooden Paddle
//	Damage Multiplier: 1.05
//====================================================

public class Inventory_WoodenPaddle : Inventory_Item {
	/// <summary>
	/// Template for the wooden paddle, item 93, a tool that can wear out and is also used to paddle
	/// boats.
	/// </summary>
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
		// The stamina cost is negative, so each use changes stamina by -15 through whatever sign
		// convention the caller applies.
		fireStaminaCost = -15;
		
		ItemConsumable = false;
		
		// Durability starts full at 5000 out of 5000.
		ItemDegradable = true;
		ItemMaxHealth = 5000;
		CurrentHealth = ItemMaxHealth;
		// The paddle deals 1.05 times base damage.
		DamageMultiplier = 1.05f;
		
		ItemWearable = true;
		ItemWornOn = string.Empty;
        InventoryItemTypeObject = InventoryItemType.Tool;
		// It reuses the pickaxe attack animation and has no secondary animation.
		WeaponAnimationState = "AttackingPickaxe";
		WeaponSecondaryAnimationState = string.Empty;
		
		fireTime = 1f;
		secondaryFireTime = 1f;
		animParam = 1f;
		
		// The paddle can only be used on objects tagged "enemy".
		TagsUsableWith.Add("enemy");
		
		ItemCraftable = true;
		CraftTimePer = 10f;
		CraftingTabType = "Tools";
		
		// The recipe is 15 wood logs and 5 string.
		Inventory_WoodLogs WLog = new Inventory_WoodLogs();
		WLog.ItemAmount = 15;
		ItemsNeededToCraft.Add(WLog);
		
		Inventory_String String = new Inventory_String();
		String.ItemAmount = 5;
		ItemsNeededToCraft.Add(String);
		
	}
	
	/// <summary>
	/// Resets animParam to 1, the same value the constructor sets.
	/// </summary>
	public override void setAnimParam(){
		
		animParam = 1f;
	
	}
	
}
