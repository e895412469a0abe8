using UnityEngine;

/// <summary>
/// Smelting result of lead ore; it is named "Lead" even though the class is a bar.
/// </summary>
public class Inventory_LeadBar : Inventory_Item {

	public Inventory_LeadBar () {
		ItemID = 147;
		ItemName = "Lead";
		PluralName = "Lead";
		ItemDescription = "Can be used for crafting.";
		ItemMainUsageButton = "";
		ItemTexture = (Texture2D)Resources.Load("Images/Materials/leadBar",typeof(Texture2D));
		ItemIsStackable=true;
		ItemAmount = 1;
		// Experience is set even though no recipe is defined here.
		ExperienceGainAmount=40;
		ItemConsumable=false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
	}
}
