/*
 * Defines foundation steps as a stackable deployable under the Building crafting tab, made from
 * ten wood logs over a 20-second craft time.
 */
using UnityEngine;

//====================================================
//					ITEM ID: 83
//	A set of steps for foundations. Needed to get 
//	to upper levels.
//====================================================
public class Inventory_FoundationSteps : Inventory_Item {
	public Inventory_FoundationSteps() {
        ItemID = 83;
        ItemName = "Foundation steps";
        PluralName = "Foundation steps";
		ItemDescription = "A set of steps for foundations";
        ItemMainUsageButton = string.Empty;
		
        // The icon lives under the Building subfolder at a fixed path, independent of ItemName.
        ItemTexture = (Texture2D)Resources.Load("Images/Deployables/Building/foundationSteps", typeof(Texture2D));

		// Unlike the single-unit deployables, this item stacks, so ItemAmount 1 is only the
		// starting count of a stack.
		ItemIsStackable	= true;
		ItemAmount = 1;
		ExperienceGainAmount = 30;
		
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
		
		
		Inventory_WoodLogs WLog = new Inventory_WoodLogs();
		WLog.ItemAmount = 10;
		ItemsNeededToCraft.Add(WLog);
		
		
		fireTime = 0.5f;
	}
	
	
	
}
