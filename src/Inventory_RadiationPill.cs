/*
 * Defines the radiation pill, a stackable consumable of type ConsumableEffect whose effect type is
 * Radiation with ConsumableEffectTime 180. Two potassium and two iodine make it in 3 seconds under
 * the Materials tab.
 */
using UnityEngine;

public class Inventory_RadiationPill : Inventory_Item {

    //ItemID 80

	public Inventory_RadiationPill() {

        ItemID = 80;
        ItemName = "Radiation pill";
        PluralName = "Radiation pills";
        ItemDescription = "Helps resist radiation.";
        ItemMainUsageButton = string.Empty;
        
        ItemTexture = (Texture2D)Resources.Load("Images/Materials/radiationPill", typeof(Texture2D));

        ItemIsStackable = true;
        ItemAmount = 1;
        ExperienceGainAmount = 85;

        ItemDegradable = false;
        ItemMaxHealth = 0;
        CurrentHealth = 0;

        ItemWearable = false;
        ItemConsumable = true;

        InventoryItemTypeObject = InventoryItemType.ConsumableEffect;
        ConsumableEffectTime = 180f;
        InventoryItemConsumableEffectType = ConsumableEffectType.Radiation;

        // Repeats the assignment made above, and the value stays true.
        ItemConsumable = true;
        HungerHealAmount = 0;

        ItemCraftable = true;
        CraftTimePer = 3f;
        CraftingTabType = "Materials";

        Inventory_Potassium Potassium = new Inventory_Potassium();
        Potassium.ItemAmount = 2;
        ItemsNeededToCraft.Add(Potassium);

        Inventory_Iodine Iodine = new Inventory_Iodine();
        Iodine.ItemAmount = 2;
        ItemsNeededToCraft.Add(Iodine);

        // Set to 3, while every other recipe in these files leaves AmountCrafted unset.
        AmountCrafted = 3;
    }

}
