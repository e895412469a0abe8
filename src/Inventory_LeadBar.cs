/*
 * Defines lead, ID 147, with both display names set to "Lead" while the texture is loaded from
 * leadBar; it carries 40 experience and no recipe.
 */
using UnityEngine;

/// <summary>
/// Smelting result of lead ore.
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
		ExperienceGainAmount=40;
		ItemConsumable=false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		ItemWearable = false;
	}
}
