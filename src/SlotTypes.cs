using UnityEngine;

/// <summary>
/// Inventory IDs as passed to InventoryItemFunctions.GetInventoryItems; Normal is the player's bag.
/// </summary>
public enum SlotTypes
{
	Normal = 0
}
