/*
 * Defines coal, ID 24, a stackable raw material that does not degrade, is not wearable and has no
 * recipe or smelting result set here.
 */
using UnityEngine;

public class Inventory_Coal : Inventory_Item {

	public Inventory_Coal(){
		ItemID = 24;
		ItemName = "Coal";
		PluralName = "Coal";
		ItemDescription = "A useful raw material.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D) Resources.Load("Images/Materials/coal",typeof(Texture2D));
		ItemIsStackable = true;
		ItemAmount = 1;
		ItemConsumable = false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
	}
}
