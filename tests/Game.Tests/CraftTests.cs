/*
 * Tests the crafting, smithing and brewing panels by tapping their named GUI objects and checking
 * recipe texts, quantities, bag counts, saved keys and chat. Each job starts from an item's
 * details, runs against the wall clock and is collected with the TakeButton, the HUD widget button
 * or the F key. Finish jumps ahead by writing the current time into the finish key. The tests
 * cover the quantity cap set by the ingredients, a refused start that keeps the quantity, a full
 * bag that keeps a finished job, the anvil's hammer, creative mode and the crafting level's
 * shorter time.
 */
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>U-J15 craft, U-J16 smith at the anvil, U-J17 brew at the brewing cauldron.</summary>
public class CraftTests : WorldTest
{
	static MainMenuManager Manager { get { return GameObject.Find("_Manager").GetComponent<MainMenuManager>(); } }

	static void Tap(string button)
	{
		// A frame runs after each click so the panel redraws before the next lookup.
		EngineHost.Click(GameObject.Find(button).GetComponent<GUITexture>());
		EngineHost.Step();
	}

	/// <summary>The GUIText named child in the open panel tagged tag.</summary>
	static GUIText In(string tag, string child)
	{
		// The search stays under the tagged panel because names such as NameText and AmountText
		// exist in more than one panel.
		return GameObject.FindWithTag(tag).transform.Find(child).GetComponent<GUIText>();
	}

	static GUIText Line(string name)
	{
		return GameObject.Find(name).GetComponent<GUIText>();
	}

	static Texture Image(string name)
	{
		return GameObject.Find(name).GetComponent<GUITexture>().texture;
	}

	static bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}

	/// <summary>A saved game with its workstation deployed in the world, and the player reaching it and pressing the action button.</summary>
	void UseStation(string itemName, params Inventory_Item[] hotBar)
	{
		PlayerPrefs.SetInt("MaxNumberItemsDeployed " + Id, 1);
		// The deployed record's contents field is left empty.
		PlayerPrefs.SetString("Deployed_1 " + Id, itemName + "*1*0,255,3*(0, 0, 0, 1)**MainWorld");
		Play(hotBar);
		Reach(GameObject.Find("Deployed_" + itemName + "(Clone)"));
		EngineHost.Step();
		// The left click uses the item in slot 0, so the first item passed is the one in hand.
		Click(0);
		EngineHost.Run(0.1f);
	}

	/// <summary>The wall clock passes the finish time of the work under key, as when the player comes back later.</summary>
	static void Finish(string key)
	{
		// Writing the current Unix time makes the job due. The short run lets the panels switch to
		// Take.
		GameMemory.Set(Id, key, TimeFunctions.GetUnixTimestamp());
		EngineHost.Run(0.1f);
	}

	[Fact]
	public void CraftingShowsTheTabsTakesTheRecipeCountsDownAndTakeGivesTheItemsWithExperience()
	{
		// Slots 0 to 2 hold 7 bone shards, a pestle and mortar, and 1 log.
		Play(Of(new Inventory_BoneShard(), 7), new Inventory_PestleMortar(), Of(new Inventory_WoodLogs(), 1));
		PressButton("Inventory");
		EngineHost.Run(0.1f);
		Assert.Equal("Crafting", Manager.RightPanelString);
		Assert.Equal("Tools", In("CraftingPanel", "TabTypeText").text);
		Assert.Same(new Inventory_StoneHammer().ItemTexture, Image("CraftItemImage 0"));
		Assert.True(Shown("Down"));
		Assert.False(Shown("Up"));

		// Scrolling down shifts the list by one, so the stone hatchet comes first, and hides the
		// tab title. Up appears only after scrolling.
		Tap("Down");
		Assert.Same(new Inventory_StoneHatchet().ItemTexture, Image("CraftItemImage 0"));
		Assert.True(Shown("Up"));
		Assert.False(Shown("TabTypeText"));

		Tap("CraftTab 4");
		Assert.Equal("Materials", In("CraftingPanel", "TabTypeText").text);
		Assert.Same(new Inventory_CrushedBone().ItemTexture, Image("CraftItemImage 6"));
		// The Materials tab lists ten items, CraftItem 0 to 9.
		Assert.True(Shown("CraftItem 9"));
		Assert.False(Shown("CraftItem 10"));

		Tap("CraftItem 6");
		Assert.Equal("ItemDetails Craft", Manager.LeftPanelString);
		Assert.Equal("Crushed bone", In("CraftingItemDetailsPanel", "NameText").text);
		Assert.Equal("3 Bone shard", Line("RecipeText 0").text);
		Assert.Equal("1 Pestle and mortar", Line("RecipeText 1").text);
		// Each unit needs 3 shards, so 7 shards allow 2. The quantity starts at 1 and the second
		// tap stays at 2. The recipe line shows the total, 6, in full green.
		Tap("AddQuantity");
		Tap("AddQuantity");
		Assert.Equal("2", GameObject.Find("QuantityButton").GetComponentInChildren<GUIText>().text);
		Assert.Equal("6 Bone shard", Line("RecipeText 0").text);
		Assert.Equal(1f, Line("RecipeText 0").color.g);

		// Crafting takes 6 shards (7 - 6 = 1) but keeps the pestle and mortar, and the progress
		// panel replaces the crafting list.
		Tap("CraftItemDetailsButton Craft");
		Assert.Equal(1, Count(new Inventory_BoneShard()));
		Assert.Equal(1, Count(new Inventory_PestleMortar()));
		Assert.Equal("Inventory", Manager.LeftPanelString);
		Assert.Null(GameObject.FindWithTag("CraftingPanel"));
		Assert.Equal("Crushed bone", In("CraftingProgressPanel", "NameText").text);
		Assert.Equal("2", In("CraftingProgressPanel", "AmountText").text);
		// InRange compares the texts as strings. Both bounds have the timer's m:ss width, so they
		// bracket seven to eight seconds for the two units.
		Assert.InRange(In("CraftingProgressPanel", "TimeLeftText").text, "0:07", "0:08");
		Assert.InRange(GameObject.Find("GameCrafting/WidgetHolder/TimeLeftText").GetComponent<GUIText>().text, "0:07", "0:08");
		Assert.False(Shown("TakeButton"));

		Finish("CraftingFinishTime");
		Assert.Equal("Take", GameObject.Find("TakeButton").GetComponentInChildren<GUIText>().text);
		Assert.Contains("(F)", GameObject.Find("CraftingWidgetTakeButton").GetComponent<GUIText>().text);
		Tap("TakeButton");
		// The crushed bone lands in slot 3, the first empty one after the shard, pestle and log.
		Assert.Equal(2, InventoryItemFunctions.GetInvItemsAtSlotNumber(3).ItemAmount);
		Assert.Equal("Crushed bone", InventoryItemFunctions.GetInvItemsAtSlotNumber(3).ItemName);
		Assert.Equal(5, GameMemory.GetInt(Id, "CraftingExp"));
		Assert.Contains("Successfully took crafted 2 Crushed bone.", Chat());
		// A taken job resets its finish time to 0 and its item key to empty, and the crafting list
		// returns.
		Assert.Equal(0, GameMemory.GetInt(Id, "CraftingFinishTime"));
		Assert.Equal(string.Empty, GameMemory.GetString(Id, "CurrentCraftingItem"));
		Assert.NotNull(GameObject.FindWithTag("CraftingPanel"));
		Assert.False(Shown("GameCrafting/WidgetHolder"));
	}

	[Fact]
	public void ShortIngredientsAreRedAndRefusedOneCraftRunsAtATimeAndAFullBagKeepsTheCraftUntilThereIsRoom()
	{
		Play(Of(new Inventory_BoneShard(), 2), new Inventory_PestleMortar(), Of(new Inventory_Stone(), 6), Of(new Inventory_WoodLogs(), 4));
		PressButton("Inventory");
		EngineHost.Run(0.1f);
		Tap("CraftTab 4");
		Tap("CraftItem 6");
		// 2 shards are short of 3. The line turns red (green 0.27 to two places), the quantity is
		// 0, and neither Craft nor AddQuantity is shown.
		Assert.Equal("3 Bone shard", Line("RecipeText 0").text);
		Assert.Equal(0.27f, Line("RecipeText 0").color.g, 2);
		Assert.Equal("0", GameObject.Find("QuantityButton").GetComponentInChildren<GUIText>().text);
		Assert.False(Shown("CraftItemDetailsButton Craft"));
		Assert.False(Shown("AddQuantity"));

		PressButton("Inventory");
		Tap("CraftTab 0");
		Tap("CraftItem 0");
		Tap("AddQuantity");
		Assert.Equal("1", GameObject.Find("QuantityButton").GetComponentInChildren<GUIText>().text);
		// The stone hammer uses 3 of the 6 stones.
		Tap("CraftItemDetailsButton Craft");
		Assert.Equal(3, Count(new Inventory_Stone()));
		// F before the finish takes nothing. While a job runs, the reopened bag shows the progress
		// panel instead of the list.
		Press(KeyCode.F);
		PressButton("Inventory");
		PressButton("Inventory");
		EngineHost.Run(0.1f);
		Assert.Null(GameObject.FindWithTag("CraftingPanel"));
		Assert.Equal("Stone hammer", In("CraftingProgressPanel", "NameText").text);

		// The four remaining stacks plus twelve hammers, one slot each, fill all 16 slots.
		for (int i = 0; i < 12; i++)
			InventoryItemFunctions.AddItemToInventory(new Inventory_StoneHammer());
		Finish("CraftingFinishTime");
		Press(KeyCode.F);
		Assert.Equal(12, Count(new Inventory_StoneHammer()));
		PressButton("Inventory");
		Press(KeyCode.F);
		Assert.Equal(12, Count(new Inventory_StoneHammer()));
		// The refused take shows the StatusWarning and sets the finish time to -1, the same value
		// the next test saves for a waiting job.
		Assert.Equal("You have no empty slots in inventory to take this item.", GameObject.FindWithTag("StatusWarning").GetComponentInChildren<GUIText>().text);
		Assert.Equal(-1, GameMemory.GetInt(Id, "CraftingFinishTime"));

		// Removing the pestle frees one slot, so the next F takes the hammer.
		InventoryItemFunctions.RemovePlayerInventoryItem(new Inventory_PestleMortar());
		Press(KeyCode.F);
		Assert.Equal(13, Count(new Inventory_StoneHammer()));
		Assert.Equal(35, GameMemory.GetInt(Id, "CraftingExp"));
		Assert.Contains("Successfully took crafted 1 Stone hammer.", Chat());
		Assert.Equal(0, GameMemory.GetInt(Id, "CraftingFinishTime"));
	}

	[Fact]
	public void ASavedFinishedCraftIsTakenWithTheHudButtonInTheCraftedAmount()
	{
		// A finish time of -1 with a saved item makes the game start with the finished job ready
		// in the HUD widget, without opening a panel.
		PlayerPrefs.SetInt("CraftingFinishTime " + Id, -1);
		PlayerPrefs.SetString("CurrentCraftingItem " + Id, "72;2;0");
		Play();
		Assert.True(Shown("GameCrafting/WidgetHolder"));
		Assert.StartsWith("Take", GameObject.Find("CraftingWidgetTakeButton").GetComponent<GUIText>().text);
		Tap("CraftingWidgetTakeButton");
		Assert.Equal(10, Count(new Inventory_WoodenStick()));
		Assert.Equal(5, GameMemory.GetInt(Id, "CraftingExp"));
		Assert.Contains("Successfully took crafted 10 Wooden sticks.", Chat());
		Assert.False(Shown("GameCrafting/WidgetHolder"));
	}

	[Fact]
	public void TheAnvilWithAHammerInHandOpensSmithingWhichMakesTheBatchAndGivesItOnTake()
	{
		// The hammer is in slot 0 and so in hand; the 4 iron ingots are in slot 1.
		UseStation("Anvil", new Inventory_StoneHammer(), Of(new Inventory_IronIngot(), 4));
		Assert.Equal("Smithing", Manager.RightPanelString);
		Assert.Equal("Iron", In("SmithingPanel", "TabTypeText").text);
		Assert.Same(new Inventory_IronMacheteBlade().ItemTexture, Image("SmithItemImage 0"));
		Tap("SmithTab 1");
		Assert.Equal("Steel", In("SmithingPanel", "TabTypeText").text);
		Assert.Same(new Inventory_BrewingSpoon().ItemTexture, Image("SmithItemImage 5"));
		Assert.False(Shown("SmithItem 8"));

		Tap("SmithTab 0");
		Tap("SmithItem 7");
		Assert.Equal("ItemDetails Smith", Manager.LeftPanelString);
		Assert.Equal("Iron nail", In("SmithingItemDetailsPanel", "NameText").text);
		// One ingot per unit caps the quantity at 4 however many taps are made. 4 units give 20
		// nails, 5 each.
		for (int i = 0; i < 5; i++)
			Tap("AddQuantity");
		Assert.Equal("4 Iron ingot", Line("RecipeText 0").text);
		Assert.Equal("20", In("SmithingItemDetailsPanel", "AmountText").text);
		Tap("SmithItemDetailsButton Smith");
		Assert.Equal(0, Count(new Inventory_IronIngot()));
		Assert.Equal("20", In("SmithingProgressPanel", "AmountText").text);
		// 4 units take about 12 seconds, 3 per unit, as the timing test below shows.
		Assert.InRange(In("SmithingProgressPanel", "TimeLeftText").text, "0:11", "0:12");

		Finish("SmithingFinishTime");
		Tap("TakeButton");
		Assert.Equal(20, Count(new Inventory_IronNail()));
		Assert.Equal(10, GameMemory.GetInt(Id, "SmithingExp"));
		Assert.Contains("Successfully smithed 20 Iron nails.", Chat());
		Assert.NotNull(GameObject.FindWithTag("SmithingPanel"));
	}

	[Fact]
	public void TheAnvilNeedsAHammerInHandAndAFullBagKeepsTheSmithedItemsUntilThereIsRoom()
	{
		PlayerPrefs.SetInt("SmithingFinishTime " + Id, -1);
		PlayerPrefs.SetString("CurrentSmithingItem " + Id, "92;2;0");
		// Logs in slot 0 are in hand, and hammers fill the other 15 slots, so the bag is full.
		Inventory_Item[] bag = new Inventory_Item[16];
		bag[0] = Of(new Inventory_WoodLogs(), 1);
		for (int i = 1; i < 16; i++)
			bag[i] = new Inventory_StoneHammer();
		UseStation("Anvil", bag);
		// With logs in hand the anvil refuses and no panel opens.
		Assert.Equal(string.Empty, Manager.RightPanelString);
		Assert.Contains("You must be wearing a hammer to use this.", Chat());

		// Key 2 puts a hammer in hand, then the player reaches the anvil again before clicking.
		Press(KeyCode.Alpha2);
		Reach(GameObject.Find("Deployed_Anvil(Clone)"), false);
		Reach(GameObject.Find("Deployed_Anvil(Clone)"));
		Click(0);
		EngineHost.Run(0.1f);
		Assert.Equal("Smithing", Manager.RightPanelString);
		// With the bag full the waiting nails stay. Removing the logs frees a slot, and the take
		// gives the saved 10.
		Tap("TakeButton");
		Assert.Equal(0, Count(new Inventory_IronNail()));
		Assert.Equal("You have no empty slots in inventory to take this item.", GameObject.FindWithTag("StatusWarning").GetComponentInChildren<GUIText>().text);

		InventoryItemFunctions.RemovePlayerInventoryItem(new Inventory_WoodLogs());
		Tap("TakeButton");
		Assert.Equal(10, Count(new Inventory_IronNail()));
		Assert.Equal(0, GameMemory.GetInt(Id, "SmithingFinishTime"));
	}

	[Fact]
	public void TheBrewingCauldronOpensBrewingWhichInCreativeModeBrewsFreeInASecond()
	{
		// Creative mode is set before the game starts, and nothing is in hand at the cauldron.
		PlayerPrefs.SetString("CurrentMode " + Id, "creative");
		UseStation("Brewing cauldron");
		Assert.Equal("Brewing", Manager.RightPanelString);
		Assert.Equal("Brews", In("BrewingPanel", "TabTypeText").text);
		Assert.Same(new Inventory_RadiationBrew().ItemTexture, Image("BrewItemImage 7"));
		Assert.False(Shown("BrewItem 8"));

		Tap("BrewItem 1");
		Assert.Equal("Energy brew", In("BrewingItemDetailsPanel", "NameText").text);
		Tap("AddQuantity");
		Tap("AddQuantity");
		// The recipe line is red and the bag holds no brew base, yet the brew starts in creative
		// mode.
		Assert.Equal("3 Brew base", Line("RecipeText 0").text);
		Assert.Equal(0.27f, Line("RecipeText 0").color.g, 2);
		Tap("BrewItemDetailsButton Brew");
		Assert.Equal("3", In("BrewingProgressPanel", "AmountText").text);
		// The brew runs on the wall clock, so the loop sleeps real time. It allows up to 30 rounds
		// of 50 ms, 1.5 seconds, and stops as soon as Take shows.
		for (int i = 0; i < 30 && !Shown("TakeButton"); i++)
		{
			Thread.Sleep(50);
			EngineHost.Step();
		}
		Tap("TakeButton");
		Assert.Equal(3, Count(new Inventory_EnergyBrew()));
		Assert.Equal(30, GameMemory.GetInt(Id, "BrewingExp"));
		Assert.Contains("Successfully Brewed 3 Energy brews.", Chat());
	}

	[Fact]
	public void SmithingShowsTheTimeTheJobTakesAndARefusedStartKeepsTheQuantityThatCanBeMade()
	{
		UseStation("Anvil", new Inventory_StoneHammer(), Of(new Inventory_IronIngot(), 4));
		Tap("SmithItem 7");
		// One tap gives 2 units, shown as 6 seconds, 3 per unit.
		Tap("AddQuantity");
		Assert.Equal("6 seconds", Line("SmithTimeText").text);

		// With the ingots gone, the Smith tap is refused and the details stay open. Once the
		// ingots are back, two taps reach the cap of 4, shown as 12 seconds.
		InventoryItemFunctions.RemovePlayerInventoryItem(Of(new Inventory_IronIngot(), 4));
		Tap("SmithItemDetailsButton Smith");
		Assert.Equal("ItemDetails Smith", Manager.LeftPanelString);
		InventoryItemFunctions.AddItemToInventory(Of(new Inventory_IronIngot(), 4));
		Tap("AddQuantity");
		Tap("AddQuantity");
		Assert.Equal("4", GameObject.Find("QuantityButton").GetComponentInChildren<GUIText>().text);
		Assert.Equal("4 Iron ingot", Line("RecipeText 0").text);
		Assert.Equal("12 seconds", Line("SmithTimeText").text);
		Tap("SmithItemDetailsButton Smith");
		Assert.Equal(0, Count(new Inventory_IronIngot()));
		Assert.Equal(12, GameMemory.GetInt(Id, "SmithingTotalTime"));
	}

	[Fact]
	public void ARefusedBrewKeepsTheQuantityThatCanBeBrewed()
	{
		UseStation("Brewing cauldron", Of(new Inventory_BrewBase(), 3), Of(new Inventory_Sugar(), 9));
		Tap("BrewItem 1");
		// The brew base is removed after the details opened, so the brew is refused but the
		// details stay.
		InventoryItemFunctions.RemovePlayerInventoryItem(Of(new Inventory_BrewBase(), 3));
		Tap("BrewItemDetailsButton Brew");
		Assert.Equal("ItemDetails Brew", Manager.LeftPanelString);
		InventoryItemFunctions.AddItemToInventory(Of(new Inventory_BrewBase(), 3));
		Tap("AddQuantity");
		Tap("AddQuantity");
		Assert.Equal("3", GameObject.Find("QuantityButton").GetComponentInChildren<GUIText>().text);
		Assert.Equal("3 Brew base", Line("RecipeText 0").text);
		// Three brews use all 3 brew base and 9 sugar, one base and three sugar each.
		Tap("BrewItemDetailsButton Brew");
		Assert.Equal(0, Count(new Inventory_BrewBase()));
		Assert.Equal(0, Count(new Inventory_Sugar()));
	}

	[Fact]
	public void WithACraftingLevelTheCraftWaitsTheLoweredTimeThatThePanelShows()
	{
		// Level 30 brings the stone hammer's time down to 8 seconds. The saved start and finish
		// are 8 apart, and the total time is 8.
		PlayerPrefs.SetInt("CraftingLevel " + Id, 30);
		Play(Of(new Inventory_Stone(), 3), Of(new Inventory_WoodLogs(), 2));
		PressButton("Inventory");
		EngineHost.Run(0.1f);
		Tap("CraftItem 0");
		Assert.Equal("Stone hammer", In("CraftingItemDetailsPanel", "NameText").text);
		Assert.Equal("8 seconds", Line("CraftTimeText").text);

		Tap("CraftItemDetailsButton Craft");
		Assert.Equal(8, GameMemory.GetInt(Id, "CraftingFinishTime") - GameMemory.GetInt(Id, "CraftingStartTime"));
		Assert.Equal(8, GameMemory.GetInt(Id, "CraftingTotalTime"));
		Assert.InRange(In("CraftingProgressPanel", "TimeLeftText").text, "0:07", "0:08");
	}

	[Fact]
	public void CrushedBoneNeedsAPestleAndMortarInTheBagAndARefusedCraftKeepsTheBatchLimit()
	{
		// Without a pestle and mortar the quantity is 0 and Craft is hidden, although 6 shards are
		// enough.
		Play(Of(new Inventory_BoneShard(), 6));
		PressButton("Inventory");
		EngineHost.Run(0.1f);
		Tap("CraftTab 4");
		Tap("CraftItem 6");
		Assert.Equal("Crushed bone", In("CraftingItemDetailsPanel", "NameText").text);
		Assert.Equal("0", GameObject.Find("QuantityButton").GetComponentInChildren<GUIText>().text);
		Assert.False(Shown("CraftItemDetailsButton Craft"));

		InventoryItemFunctions.AddItemToInventory(new Inventory_PestleMortar());
		// The bag is closed and reopened so the panel sees the new pestle and mortar.
		PressButton("Inventory");
		PressButton("Inventory");
		EngineHost.Run(0.1f);
		Tap("CraftTab 4");
		Tap("CraftItem 6");
		Assert.Equal("1", GameObject.Find("QuantityButton").GetComponentInChildren<GUIText>().text);
		// With the shards removed after the details opened, Craft is refused and no job is stored.
		InventoryItemFunctions.RemovePlayerInventoryItem(new Inventory_BoneShard(), 6);
		Tap("CraftItemDetailsButton Craft");
		Assert.Equal("ItemDetails Craft", Manager.LeftPanelString);
		Assert.Equal(string.Empty, GameMemory.GetString(Id, "CurrentCraftingItem"));

		InventoryItemFunctions.AddItemToInventory(Of(new Inventory_BoneShard(), 6));
		// One tap reaches 2 units, the 6 / 3 cap, and crafting uses all six shards.
		Tap("AddQuantity");
		Assert.Equal("2", GameObject.Find("QuantityButton").GetComponentInChildren<GUIText>().text);
		Assert.Equal("6 Bone shard", Line("RecipeText 0").text);
		Tap("CraftItemDetailsButton Craft");
		Assert.Equal(0, Count(new Inventory_BoneShard()));
		Assert.Equal("2", In("CraftingProgressPanel", "AmountText").text);
	}

	[Fact]
	public void ACraftTakenWithTheHudButtonWhileThePanelIsOpenLeavesTheNextCraftToRunItsTime()
	{
		Play(Of(new Inventory_BoneShard(), 6), new Inventory_PestleMortar());
		PressButton("Inventory");
		EngineHost.Run(0.1f);
		Tap("CraftTab 4");
		Tap("CraftItem 6");
		Tap("CraftItemDetailsButton Craft");
		Finish("CraftingFinishTime");
		Assert.True(Shown("TakeButton"));
		// Taking through the HUD widget while the bag is open also hides the progress panel.
		Tap("CraftingWidgetTakeButton");
		Assert.Equal(1, Count(new Inventory_CrushedBone()));
		Assert.False(Shown("CraftingProgressPanel"));

		// The second craft, 1 unit from the remaining 3 shards, must run its own 3 to 4 seconds
		// and not show Take at once.
		Tap("CraftItem 6");
		Tap("CraftItemDetailsButton Craft");
		Assert.Equal(0, Count(new Inventory_BoneShard()));
		Assert.False(Shown("TakeButton"));
		Assert.InRange(In("CraftingProgressPanel", "TimeLeftText").text, "0:03", "0:04");
	}
}
