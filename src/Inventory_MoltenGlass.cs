/*
 * Defines molten glass, ID 102, a stackable, non-degradable material worth 50 experience, with no
 * recipe or smelting data set in this constructor.
 */
using UnityEngine;

public class Inventory_MoltenGlass : Inventory_Item {

	public Inventory_MoltenGlass () {
		ItemID = 102;
		ItemName = "Molten glass";
		PluralName = "Molten glass";
		ItemDescription = "Used for making glass.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D) Resources.Load("Images/Materials/moltenGlass",typeof(Texture2D));
		ItemIsStackable = true;
		ItemAmount = 1;
		ItemConsumable = false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ExperienceGainAmount = 50;
		ItemWearable = false;
	}
}
