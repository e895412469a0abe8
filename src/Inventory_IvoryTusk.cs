/*
 * Defines the ivory tusk, ID 126, a stackable material worth 50 experience with no recipe; one
 * tusk is the sole ingredient for five ivory arrow tips.
 */
using UnityEngine;

public class Inventory_IvoryTusk : Inventory_Item {

	public Inventory_IvoryTusk () {
		ItemID = 126;
		ItemName = "Ivory tusk";
		PluralName = "Ivory tusks";
		ItemDescription = "Useful crafting material.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/ivoryTusk",typeof(Texture2D));
		ItemIsStackable=true;
		ItemAmount = 1;
		ItemConsumable=false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ExperienceGainAmount = 50;
		ItemWearable = false;
	}
}
