/*
 * Defines potassium, ID 49, a stackable crafting material whose texture is loaded from the salts
 * image rather than a file named after the item.
 */
using UnityEngine;

public class Inventory_Potassium : Inventory_Item {
	public Inventory_Potassium(){
		ItemID = 49;
		ItemName = "Potassium";
		PluralName = "Potassium";
		ItemDescription = "Can be used for crafting.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D) Resources.Load("Images/Materials/salts",typeof(Texture2D));
		ItemIsStackable = true;
		ItemAmount = 1;
		ItemConsumable = false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
	}
}
