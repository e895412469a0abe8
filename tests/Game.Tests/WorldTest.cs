using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the world tests: game "8", made as the new-game window makes it, played in MainWorld with
/// the given items in the first cells of the bag (the hot bar), the first one held.
/// </summary>
public abstract class WorldTest : GameTest
{
	protected const string Id = "8";

	protected WorldTest()
	{
		NewGame(0, Id, "female");
	}

	protected void Play(params Inventory_Item[] hotBar)
	{
		Open(hotBar);
		EngineHost.Step();
	}

	/// <summary>Loads the scene as Play does, before its first frame.</summary>
	protected void Open(params Inventory_Item[] hotBar)
	{
		PlayerPrefs.SetString("PlayerInventory " + Id, Slots(16, hotBar));
		EngineHost.LoadLevel("MainWorld");
	}

	protected static int Count(Inventory_Item item)
	{
		return InventoryItemFunctions.GetTotalItemAmountInInventory(item);
	}

	protected static Inventory_Item Slot(int cell)
	{
		return InventoryItemFunctions.GetInventoryItems()[cell];
	}

	protected static void FillBag()
	{
		for (int i = 0; i < 16; i++)
			if (Slot(i).ItemName == "empty")
				InventoryItemFunctions.ChangeItemToNewFromCellNum(i, new Inventory_StoneHatchet());
	}

	protected static GameObject Body { get { return GameObject.FindWithTag("Player"); } }

	protected static string Bag { get { return GameMemory.GetString(Id, "PlayerInventory"); } }

	protected static string Label(string button)
	{
		return GameObject.Find(button).GetComponentInChildren<GUIText>().text;
	}

	/// <summary>A key held for a few frames, then let go.</summary>
	protected static void Press(KeyCode key)
	{
		EngineHost.PressKey(key);
		EngineHost.Run(0.1f);
		EngineHost.ReleaseKey(key);
		EngineHost.Step();
	}

	protected static void PressButton(string button)
	{
		EngineHost.SetButton(button, true);
		EngineHost.Run(0.2f);
		EngineHost.SetButton(button, false);
		EngineHost.Step();
	}

	/// <summary>A click of the left (0) or right (1) mouse button in the world.</summary>
	protected static void Click(int mouseButton)
	{
		EngineHost.PressMouse(mouseButton);
		EngineHost.Step();
		EngineHost.ReleaseMouse(mouseButton);
		EngineHost.Step();
	}

	/// <summary>What the physics engine reports when other comes into (or leaves) the player's reach.</summary>
	protected static void Reach(GameObject other, bool enter = true)
	{
		GameObject.Find("PlayerHitCollider").SendMessage(enter ? "OnTriggerEnter" : "OnTriggerExit", other.GetComponent<Collider>());
	}

	protected static List<string> Chat()
	{
		List<string> lines = new List<string>();
		foreach (Component line in GameObject.Find("ChatPanel").GetComponentsInChildren(typeof(GUIText)))
			lines.Add(((GUIText)line).text);
		return lines;
	}
}
