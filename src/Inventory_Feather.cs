/*
 * Defines feather, ID 46, a stackable, non-degradable crafting material whose
 * InventoryItemTypeObject is explicitly set to None, with no recipe or smelting data.
 */
using UnityEngine;

public class Inventory_Feather : Inventory_Item {

	public Inventory_Feather(){
		ItemID = 46;
		ItemName = "Feather";
		PluralName = "Feathers";
		ItemDescription = "Useful for crafting.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D) Resources.Load("Images/Materials/feather",typeof(Texture2D));
		ItemIsStackable = true;
		ItemAmount = 1;
		ItemConsumable = false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.None;
	}
}
