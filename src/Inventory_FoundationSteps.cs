using UnityEngine;

//====================================================
//					ITEM ID: 83
//	A set of steps for foundations. Needed to get 
//	to upper levels.
//====================================================
public class Inventory_FoundationSteps : Inventory_Item {
	/// <summary>
	/// Template for foundation steps, item 83, a stackable building deployable.
	/// </summary>
	public Inventory_FoundationSteps() {
        ItemID = 83;
        ItemName = "Foundation steps";
        PluralName = "Foundation steps";
		ItemDescription = "A set of steps for foundations";
        ItemMainUsageButton = string.Empty;
		
        // The icon path is fixed and does not come from ItemName.
        ItemTexture = (Texture2D)Resources.Load("Images/Deployables/Building/foundationSteps", typeof(Texture2D));

		ItemIsStackable	= true;
		ItemAmount = 1;
		ExperienceGainAmount = 30;
		
		// Placing a deployable uses up one from the stack.
		ItemConsumable = true;
		
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		
		ItemWearable = false;
		ItemWornOn = string.Empty;
        InventoryItemTypeObject = InventoryItemType.Deployable;
		
		ItemCraftable = true;
		CraftTimePer = 20f;
		CraftingTabType = "Building";
		
		
		// Each set of steps costs 10 wood logs. That is twice the cost of a wall and less than the
		// 15 logs stairs cost.
		Inventory_WoodLogs WLog = new Inventory_WoodLogs();
		WLog.ItemAmount = 10;
		ItemsNeededToCraft.Add(WLog);
		
		
		fireTime = 0.5f;
	}
	
	
	
}
