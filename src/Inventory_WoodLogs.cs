/*
 * Builds the wood log, a stackable material that cooks at a fire in 3 seconds into one coal.
 */
using UnityEngine;

public class Inventory_WoodLogs : Inventory_Item
{
    public Inventory_WoodLogs()
    {
        ItemID = 7;
        ItemName = "Log";
        PluralName = "Wooden Logs";
        ItemDescription = "Material used for crafting";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Materials/woodlog", typeof(Texture2D));

        // general attributes
        ItemIsStackable = true;

        ItemAmount = 1;

        ItemConsumable = false;
        ItemDegradable = false;
        ItemMaxHealth = 0;
        CurrentHealth = 0;
        ItemWearable = false;

        isCookable = true;
        TagsUsableWith.Add("fire");
        TimeToCook = 3.0f;
        // Two logs go into each iron hammer and each iron hatchet, and one log goes into a wooden
        // stick craft.
        ItemAfterCooked = new Inventory_Coal();
        ItemAfterCooked.ItemAmount = 1;
    }
}
