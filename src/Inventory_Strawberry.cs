/*
 * Defines the strawberry, a stackable ConsumableFood item with HungerHealAmount 3 that is not
 * craftable and is flagged as feedable to animals.
 */
using UnityEngine;


//====================================================
//					ITEM ID: 58
//	Strawberries!
//	HungerHeal: 3
//====================================================

public class Inventory_Strawberry : Inventory_Item {

	public Inventory_Strawberry() {

        ItemID = 58;
        ItemName = "Strawberry";
        PluralName = "Strawberries";
		ItemDescription = "Not very filling, but taste nice.";
        ItemMainUsageButton = string.Empty;
        // Lowercasing ItemName gives Images/Consumables/strawberry, so the singular name must
        // match the asset file.
        ItemTexture = (Texture2D)Resources.Load("Images/Consumables/" + ItemName.ToLower(), typeof(Texture2D));
		ItemIsStackable	= true;
		ItemAmount = 1;

		ItemConsumable = false;
		HungerHealAmount = 3;

		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		
		ItemWearable = false;
		
		fireTime = 0.75f;

        IsFeedableToAnimals = true;
		
        // No recipe is added, so ItemsNeededToCraft is left as the base class sets it.
        ItemCraftable = false;
        InventoryItemTypeObject = InventoryItemType.ConsumableFood;
	}
	

}
