using UnityEngine;

/// <summary>
/// Plain stackable crafting material with the item type set to None.
/// </summary>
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
		// The item type is set explicitly, although the feather has no recipe.
		InventoryItemTypeObject = Inventory_Item.InventoryItemType.None;
	}
}
