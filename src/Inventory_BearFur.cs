/*
 * Defines bear fur, ID 18, a stackable, non-degradable crafting material that is not wearable, has
 * zero max and current health, and sets no recipe.
 */
using UnityEngine;

public class Inventory_BearFur : Inventory_Item {

	public Inventory_BearFur(){
		ItemID = 18;
		ItemName = "Bear fur";
		PluralName = "Bear fur";
		ItemDescription = "Material used for crafting";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/bearFur",typeof(Texture2D));
		ItemIsStackable = true;
		ItemAmount = 1;
		ItemConsumable = false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
	}
}
