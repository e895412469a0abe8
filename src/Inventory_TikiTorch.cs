/*
 * Defines the tiki torch, a stackable deployable crafted from five coal and three wood logs. The
 * constructor sets the take and destroy flags twice, and the later pair wins, so a built torch
 * ends up takeable rather than destroyed.
 */
using UnityEngine;

//====================================================
//					ITEM ID: 165
//	Building Item! Tiki torch!
//====================================================
public class Inventory_TikiTorch : Inventory_Item {
	public Inventory_TikiTorch() {

        ItemID = 165;
        ItemName = "Tiki torch";
        PluralName = "Tiki torches";
		ItemDescription = "A deployable torch.";
        ItemMainUsageButton = string.Empty;
		
        ItemTexture = (Texture2D)Resources.Load("Images/Deployables/tikiTorch", typeof(Texture2D));
		
		ItemIsStackable	= true;
		ItemAmount = 1;
		ExperienceGainAmount = 27;
		
		ItemConsumable = true;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		
		ItemWearable = false;
		ItemWornOn = string.Empty;
		
        // These values are overwritten further down and do not survive construction.
        IsDestroyableInsteadOfTaking = true;
		isTakeable = false;
        InventoryItemTypeObject = InventoryItemType.Deployable;
		
		ItemCraftable = true;
		CraftTimePer = 10f;
		CraftingTabType = "Miscellaneous";
		
		
		Inventory_Coal Coal = new Inventory_Coal();
		Coal.ItemAmount = 5;
		ItemsNeededToCraft.Add(Coal);
		
		Inventory_WoodLogs WLog = new Inventory_WoodLogs();
		WLog.ItemAmount = 3;
		ItemsNeededToCraft.Add(WLog);
		
		
        // Final values are IsDestroyableInsteadOfTaking false and isTakeable true, the reverse of
        // the pair set above.
        IsDestroyableInsteadOfTaking = false;
		isTakeable = true;
		
		fireTime = 0.5f;
	}
	
}
