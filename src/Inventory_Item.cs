/*
 * Holds every attribute an item can have as public fields, grouped into general, wearable,
 * crafting, weapon, consumable, cooking and deployable sets. Subclasses assign the fields they
 * need in their constructors and leave the rest at the defaults declared here. Field initializers
 * run before a subclass constructor body, so the lists are already allocated when a subclass adds
 * recipe ingredients or tags.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Base of every inventory item. Only ItemID, ItemAmount and CurrentHealth are saved; the rest is
/// rebuilt from the item class that the ID names.
/// </summary>
public class Inventory_Item
{
	public enum InventoryItemType { None, Tool, Bow, Gun, Clothing, Deployable, Smeltable, ConsumableFood, ConsumableDrink, ConsumableEffect }
	public enum InventoryClothingSlot { None, Head, Torso, Pants, Shoes, Mask, Vest }
	public enum InventoryClothingType { Male, Female }
	public enum ConsumableEffectType { None, Radiation }
	public enum InventoryLootToolType { Sharp, Shovel }
	public enum InventoryAmmoType { None, Arrow }

	// general attributes
	public int ItemID;
	public string ItemName = string.Empty;
	public string PluralName = string.Empty;
	public string ItemDescription = string.Empty;
	public string ItemMainUsageButton = string.Empty;
	public Texture2D ItemTexture;
	public bool ItemIsStackable;
	public int ItemAmount;
	public int ExperienceGainAmount;
	public bool ItemConsumable;
	public bool ItemDegradable;
	public float ItemDegradableSecsPerDamage;
	public int ItemMaxHealth;
	/// <summary>
	/// Degradable items start this at ItemMaxHealth; items that do not degrade keep 0 in both
	/// fields.
	/// </summary>
	public int CurrentHealth;
	public int UsesLeft;
	public InventoryItemType InventoryItemTypeObject = InventoryItemType.None;
	public bool RequiresFullVersion;

	// wearable attributes
	public bool ItemWearable;
	public string ItemWornOn = string.Empty;
	public InventoryClothingSlot InventoryClothingItemSlot = InventoryClothingSlot.None;
	/// <summary>
	/// Defaults to Male, so a garment that never sets this field counts as male clothing.
	/// </summary>
	public InventoryClothingType InventoryClothingItemType = InventoryClothingType.Male;
	public int ArmorBonusWorn;
	public int TempBonusWorn;
	public int StaminaBonusWorn;
	public int RadiationBonusWorn;
	public bool CanWearVestTooWithThis;
	public bool DoesHideHairWhenWorn;

	// crafting attributes
	public bool ItemCraftable;
	public float CraftTimePer;
	public string CraftingTabType = string.Empty;
	/// <summary>
	/// Defaults to one item per craft; the arrows raise it to 2, and the brews set 1 explicitly.
	/// </summary>
	public int AmountCrafted = 1;
	public bool DoesDeductWhenCrafted = true;
	/// <summary>
	/// Each entry is a separate item instance whose ItemAmount is how many of it a single craft
	/// needs, for example 3 cloth and 2 string for cloth pants.
	/// </summary>
	public List<Inventory_Item> ItemsNeededToCraft = new List<Inventory_Item>();
	public List<string> PositiveEffects = new List<string>();
	public List<string> NegativeEffects = new List<string>();

	// weapon and tool attributes
	public string WeaponAnimationState = string.Empty;
	public string WeaponSecondaryAnimationState = string.Empty;
	public float fireTime;
	public float secondaryFireTime;
	public int fireStaminaCost;
	public float DamageMultiplier = 1.0f;
	public float animParam;
	public List<string> TagsUsableWith = new List<string>();
	public InventoryLootToolType InventoryItemLootToolType = InventoryLootToolType.Sharp;
	public InventoryAmmoType ItemAmmoType = InventoryAmmoType.None;

	// consumable attributes
	public int HungerHealAmount;
	public ConsumableEffectType InventoryItemConsumableEffectType = ConsumableEffectType.None;
	public float ConsumableEffectTime;
	public bool IsFeedableToAnimals;
	public Inventory_Item isReusable;

	// cooking and smelting attributes
	public bool isCookable;
	public float TimeToCook;
	public Inventory_Item ItemAfterCooked;

	// deployable attributes
	public bool isTakeable;
	public bool IsDestroyableInsteadOfTaking;
	public bool CanStoreItems;

	/// <summary>
	/// Empty by default; Inventory_CompositeBow overrides it to reset animParam to 1.0.
	/// </summary>
	public virtual void setAnimParam()
	{
	}
}
