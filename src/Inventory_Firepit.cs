/*
 * Defines the firepit, a deployable flagged consumable that is destroyed rather than picked back
 * up, crafted from eight stone and two wood logs.
 */
using UnityEngine;

//====================================================
//					ITEM ID: 17
//	Building Item! Fire pit!
//====================================================
public class Inventory_Firepit : Inventory_Item {
	public Inventory_Firepit() {

        ItemID = 17;
        ItemName = "Firepit";
        PluralName = "Firepits";
		ItemDescription = "A temporary stone pit for fire.";
        ItemMainUsageButton = string.Empty;
		
        // Lowercasing ItemName gives the asset path Images/Deployables/firepit.
        ItemTexture = (Texture2D)Resources.Load("Images/Deployables/" + ItemName.ToLower(), typeof(Texture2D));
		
		
		
		ItemIsStackable	= false;
		ItemAmount = 1;
		ExperienceGainAmount = 27;
		
		ItemConsumable = true;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		
		ItemWearable = false;
		ItemWornOn = string.Empty;
		
		// These two flags work as a pair: destroy instead of take, and not takeable.
		// Inventory_TikiTorch sets the same pair but then reverses it.
		IsDestroyableInsteadOfTaking = true;
		isTakeable = false;
        InventoryItemTypeObject = InventoryItemType.Deployable;
		
		ItemCraftable = true;
		CraftTimePer = 10f;
		CraftingTabType = "Miscellaneous";
		
		
		Inventory_Stone Stone = new Inventory_Stone();
		Stone.ItemAmount = 8;
		ItemsNeededToCraft.Add(Stone);
		
		Inventory_WoodLogs WLog = new Inventory_WoodLogs();
		WLog.ItemAmount = 2;
		ItemsNeededToCraft.Add (WLog);
		
		
		fireTime = 0.5f;
	}
	
}
