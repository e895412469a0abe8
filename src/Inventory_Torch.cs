/*
 * Sets up the torch item: a held tool that burns down over time, is crafted from a stick, cloth
 * and coal, and is swung at enemies through WeaponController's primary attack.
 */
using UnityEngine;

/// <summary>
/// Hand-held torch. It burns down one health point a second and can be swung at enemies.
/// </summary>
public class Inventory_Torch : Inventory_Item
{
	public Inventory_Torch()
	{
		ItemID = 101;
		ItemName = "Torch";
		PluralName = "Torches";
		ItemDescription = "Lights the way in the dark.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Tools/torch", typeof(Texture2D));

		// general attributes
		ItemIsStackable = false;

		ItemAmount = 1;

		ExperienceGainAmount = 15;

		ItemConsumable = false;
		ItemDegradable = true;
		ItemMaxHealth = 600;
		CurrentHealth = ItemMaxHealth;
		// Burns for ten minutes.
		ItemDegradableSecsPerDamage = 1;

		ItemWearable = true;
		InventoryItemTypeObject = InventoryItemType.Tool;

		// crafting attributes
		ItemCraftable = true;
		CraftTimePer = 5.0f;
		CraftingTabType = "Miscellaneous";

		Inventory_WoodenStick stick = new Inventory_WoodenStick();
		stick.ItemAmount = 1;
		ItemsNeededToCraft.Add(stick);
		Inventory_Cloth cloth = new Inventory_Cloth();
		cloth.ItemAmount = 1;
		ItemsNeededToCraft.Add(cloth);
		Inventory_Coal coal = new Inventory_Coal();
		coal.ItemAmount = 1;
		ItemsNeededToCraft.Add(coal);

		// weapon attributes
		WeaponAnimationState = "AttackingSword";
		// With no secondary state, UseWeapon does nothing on the secondary use for this tool, so
		// it has no kick.
		WeaponSecondaryAnimationState = string.Empty;

		fireTime = 1.0f;
		secondaryFireTime = 1.0f;
		// Attack adds this to stamina, so each swing costs 10.
		fireStaminaCost = -10;

		// HitTarget deals (int)(10 * 1.1) = 11 damage to a mob, before any bonus.
		DamageMultiplier = 1.1f;
		animParam = 1.0f;

		// FindTarget searches only these tags.
		TagsUsableWith.Add("enemy");
	}

	public override void setAnimParam()
	{
		animParam = 1.0f;
	}
}
