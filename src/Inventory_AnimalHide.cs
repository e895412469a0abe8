/*
 * Defines animal hide, ID 44, a stackable, non-degradable material that sets no recipe of its own;
 * Cloth's recipe builds one of these as an ingredient with amount 1.
 */
using UnityEngine;

public class Inventory_AnimalHide : Inventory_Item {

	public Inventory_AnimalHide(){
		ItemID = 44;
		ItemName = "Animal hide";
		PluralName = "Animal hides";
		ItemDescription = "Useful for crafting.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D) Resources.Load("Images/Materials/animalHide",typeof(Texture2D));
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
