/*
 * Defines the iron bar, ID 6, a stackable material worth 45 experience with no recipe; it is a
 * separate item from the iron ingot, ID 22, that iron ore smelts into.
 */
using UnityEngine;

public class Inventory_IronBar : Inventory_Item {

	public Inventory_IronBar (){
		ItemID = 6;
		ItemName = "Iron Bar";
		PluralName = "Iron Bars";
		ItemDescription = "Material used for crafting";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/ironbar",typeof(Texture2D));
		ExperienceGainAmount = 45;
		ItemIsStackable = true;
		ItemAmount = 1;
		ItemConsumable = false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
	}
}
