/*
 * Defines obsidian, ID 85, a stackable crafting material with zero max and current health and no
 * experience value or recipe assigned here.
 */
using UnityEngine;

public class Inventory_Obsidian : Inventory_Item {

	public Inventory_Obsidian () {
		ItemID = 85;
		ItemName = "Obsidian";
		PluralName = "Obsidian";
		ItemDescription = "Precious crafting material.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/obsidian",typeof(Texture2D));
		ItemIsStackable=true;
		ItemAmount = 1;
		ItemConsumable=false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
	}
}
