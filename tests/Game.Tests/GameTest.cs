using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Base of the job tests: a fresh engine, empty GameMemory caches and PlayerPrefs in a folder of
/// its own, as on a new machine.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected readonly string dataPath;

	protected GameTest()
	{
		dataPath = Path.Combine(Path.GetTempPath(), "gametest-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dataPath);
		EngineHost.persistentDataPath = dataPath;
		GameScenes.Reset();
		UnityEngine.Random.InitState(1);
	}

	/// <summary>Quits and starts the program again: the engine and every static cache start over, PlayerPrefs come from the file.</summary>
	protected void Restart()
	{
		GameScenes.Reset();
	}

	/// <summary>
	/// Game id in save slot as the new-game window writes it (a survivor with nothing worn), the
	/// given items first in its bag. Loading "MainWorld" then opens it, as the save list's Play
	/// button leads there.
	/// </summary>
	protected static void NewGame(int slot, string id, string gender, params Inventory_Item[] bag)
	{
		PlayerPrefs.SetString("SavedGame" + slot, id);
		PlayerPrefs.SetString("GameName" + slot, "MyWorld");
		PlayerPrefs.SetInt("CurrentGameNumber", slot);
		PlayerPrefs.SetString("CurrentGameID", id);
		PlayerPrefs.SetString("CurrentGender " + id, gender);
		PlayerPrefs.SetString("CurrentMode " + id, "survival");
		PlayerPrefs.SetString("PlayerInventory " + id, Slots(16, bag));
		PlayerPrefs.SetString("PlayerEquipInventory " + id, Slots(6));
	}

	/// <summary>count cells, the given items first.</summary>
	protected static string Slots(int count, params Inventory_Item[] items)
	{
		List<Inventory_Item> slots = new List<Inventory_Item>(items);
		while (slots.Count < count)
			slots.Add(new Inventory_Empty());
		return InventoryItemFunctions.ParseInventoryItemsToString(slots);
	}

	protected static Inventory_Item Of(Inventory_Item item, int amount)
	{
		item.ItemAmount = amount;
		return item;
	}

	public void Dispose()
	{
		EngineHost.Reset();
		Directory.Delete(dataPath, true);
	}
}
