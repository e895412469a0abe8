/*
 * Defines the iron ingot, ID 22, worth 40 experience; it is the smelting result of iron ore and an
 * ingredient in each Iron-tab recipe among these items.
 */
using UnityEngine;

public class Inventory_IronIngot : Inventory_Item {

	public Inventory_IronIngot () {
		ItemID = 22;
		ItemName = "Iron ingot";
		PluralName = "Iron ingots";
		ItemDescription = "Can be used for crafting.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/ironIngot",typeof(Texture2D));
		ItemIsStackable=true;
		ItemAmount = 1;
		ExperienceGainAmount=40;
		ItemConsumable=false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
	}
}
