/*
 * Defines the sleeping wolf skin, a non-stackable, takeable deployable crafted in 10 seconds from
 * a single wolf skin and giving 40 experience.
 */
using UnityEngine;

//====================================================
//					ITEM ID: 51
//	Building Item! Sleeping wolf skin
//====================================================
public class Inventory_SleepingWolfSkin : Inventory_Item {
	public Inventory_SleepingWolfSkin() {

        ItemID = 51;
        ItemName = "Sleeping wolf skin";
        PluralName = "Sleeping wolf skins";
		ItemDescription = "Comfortable but not so warm.";
        ItemMainUsageButton = string.Empty;
		
        // The asset name sleepingWolfFur is a fixed string and does not follow ItemName.
        ItemTexture = (Texture2D)Resources.Load("Images/Deployables/sleepingWolfFur", typeof(Texture2D));
		
		
		ItemIsStackable	= false;
		ItemAmount = 1;
		ExperienceGainAmount = 40;
		
		ItemConsumable = true;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		
		ItemWearable = false;
		ItemWornOn = string.Empty;
        InventoryItemTypeObject = InventoryItemType.Deployable;
		
		ItemCraftable = true;
		CraftTimePer = 10f;
		CraftingTabType = "Miscellaneous";
		
		isTakeable = true;
		
		// The ingredient is a fresh Inventory_WolfSkin whose ItemAmount, 1, is the count the
		// recipe asks for.
		Inventory_WolfSkin Skin = new Inventory_WolfSkin();
		Skin.ItemAmount = 1;
		ItemsNeededToCraft.Add(Skin);
		
		fireTime = 0.5f;
	}
	
	
	
}
