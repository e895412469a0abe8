/*
 * Defines the composite bow, a bow-type weapon with 7000 health, a 4.5 damage multiplier and a
 * 1.25-second fire time. It is crafted under "Weaponry" from 1 wood log, 2 stag horns, 4 string
 * and 1 animal hide, and it lists "enemy" in TagsUsableWith.
 */
using UnityEngine;

/// <summary>
/// Composite bow, a stronger and quicker bow than the longbow that lasts longer too.
/// </summary>
public class Inventory_CompositeBow : Inventory_Item
{
	public Inventory_CompositeBow()
	{
		ItemID = 94;
		ItemName = "Composite bow";
		PluralName = "Composite bows";
		ItemDescription = "Horn and wood bound together. Shoots arrows harder and faster.";
		ItemMainUsageButton = string.Empty;
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Weapons/compositeBow", typeof(Texture2D));

		// general attributes
		ItemIsStackable = false;

		ItemAmount = 1;

		ExperienceGainAmount = 90;

		ItemConsumable = false;
		ItemDegradable = true;
		ItemMaxHealth = 7000;
		CurrentHealth = ItemMaxHealth;

		// ItemWearable is true although no clothing slot is set, so InventoryClothingItemSlot
		// keeps its default of None.
		ItemWearable = true;
		InventoryItemTypeObject = InventoryItemType.Bow;

		// crafting attributes
		ItemCraftable = true;
		CraftTimePer = 20.0f;
		CraftingTabType = "Weaponry";

		Inventory_WoodLogs logs = new Inventory_WoodLogs();
		logs.ItemAmount = 1;
		ItemsNeededToCraft.Add(logs);
		Inventory_StagHorn horn = new Inventory_StagHorn();
		horn.ItemAmount = 2;
		ItemsNeededToCraft.Add(horn);
		Inventory_String str = new Inventory_String();
		str.ItemAmount = 4;
		ItemsNeededToCraft.Add(str);
		Inventory_AnimalHide hide = new Inventory_AnimalHide();
		hide.ItemAmount = 1;
		ItemsNeededToCraft.Add(hide);

		// weapon attributes
		WeaponAnimationState = "AttackingBow";
		WeaponSecondaryAnimationState = string.Empty;

		fireTime = 1.25f;
		secondaryFireTime = 1.0f;
		fireStaminaCost = -10;

		DamageMultiplier = 4.5f;
		animParam = 1.0f;

		TagsUsableWith.Add("enemy");
	}

	/// <summary>
	/// Overrides the empty base method; each call sets animParam back to 1.0, the value the
	/// constructor starts it at.
	/// </summary>
	public override void setAnimParam()
	{
		animParam = 1.0f;
	}
}
