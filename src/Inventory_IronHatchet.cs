/*
 * Builds the Iron Hatchet item, one non-stackable wearable tool with 8000 degradable health,
 * crafted in the Tools tab in 10 seconds from one hatchet head and two wood logs. Unlike the
 * hammer, it has a secondary kicking animation, a 3.25 damage multiplier and six usable tags.
 */
using UnityEngine;

public class Inventory_IronHatchet : Inventory_Item
{
    public Inventory_IronHatchet()
    {
        ItemID = 5;
        ItemName = "Iron Hatchet";
        PluralName = "Iron Hatchets";
        ItemDescription = "Strong and gets the job done.";
        ItemMainUsageButton = string.Empty;
        ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Tools/ironHatchet", typeof(Texture2D));

        // general attributes
        ItemIsStackable = false;

        ItemAmount = 1;

        ExperienceGainAmount = 60;

        ItemConsumable = false;
        ItemDegradable = true;
        ItemMaxHealth = 8000;
        // Comes after ItemMaxHealth so the hatchet starts at its full 8000.
        CurrentHealth = ItemMaxHealth;

        ItemWearable = true;

        // wearable attributes
        ItemWornOn = string.Empty;
        InventoryItemTypeObject = InventoryItemType.Tool;

        ItemCraftable = true;
        CraftTimePer = 10.0f;
        CraftingTabType = "Tools";

        Inventory_IronHatchetHead head = new Inventory_IronHatchetHead();
        head.ItemAmount = 1;
        Inventory_WoodLogs logs = new Inventory_WoodLogs();
        logs.ItemAmount = 2;
        ItemsNeededToCraft.Add(head);
        ItemsNeededToCraft.Add(logs);

        // weapon attributes
        WeaponAnimationState = "AttackingSword";
        WeaponSecondaryAnimationState = "Kicking";

        fireTime = 1.0f;
        secondaryFireTime = 1.0f;
        fireStaminaCost = -10;

        // 3.25 is above the hammer's 2.75 and the club's 1.1.
        DamageMultiplier = 3.25f;
        animParam = 1.0f;

        // Six tags are appended, covering enemies, trees, cactus, both building tags and
        // Interactive.
        TagsUsableWith.Add("enemy");
        TagsUsableWith.Add("tree");
        TagsUsableWith.Add("cactus");
        TagsUsableWith.Add("BuildingFoundation");
        TagsUsableWith.Add("BuildingWood");
        TagsUsableWith.Add("Interactive");
    }

    public override void setAnimParam()
    {
        animParam = 1.0f;
    }
}
