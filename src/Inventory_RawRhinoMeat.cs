/*
 * Builds raw rhino meat, a stackable non-consumable item worth 65 experience that cooks at a fire
 * in 10 seconds.
 */
using UnityEngine;

public class Inventory_RawRhinoMeat : Inventory_Item
{
    public Inventory_RawRhinoMeat()
    {
        ItemID = 123;
        ItemName = "Raw rhino meat";
        PluralName = "Raw rhino meat";
        ItemDescription = "Edible and useful for brews.";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Consumables/rhinoMeat", typeof(Texture2D));

        // general attributes
        ItemIsStackable = true;
        ItemAmount = 1;

        ExperienceGainAmount = 65;

        ItemConsumable = false;
        ItemDegradable = false;
        ItemMaxHealth = 0;
        CurrentHealth = 0;
        ItemWearable = false;

        isCookable = true;
        TagsUsableWith.Add("fire");
        TimeToCook = 10.0f;
        // The cooked result is a new Inventory_CookedBeef with ItemAmount one, matching raw beef
        // and raw elephant meat.
        ItemAfterCooked = new Inventory_CookedBeef();
        ItemAfterCooked.ItemAmount = 1;
    }
}
