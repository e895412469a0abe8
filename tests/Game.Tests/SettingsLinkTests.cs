/*
 * Checks the addresses opened by the contact, update and purchase buttons, and that the free
 * edition blocks full-version crafting. EngineHost records each opened address in order, so the
 * tests assert by index. Changing the platform to Android switches the buy button to the store
 * listing.
 */
using UnityEngine;
using Xunit;

/// <summary>U-J24 contact, rate, website, e-mail and recent changes; U-J25 the purchase button and the free edition's limits.</summary>
public class SettingsLinkTests : SettingsTest
{
	/// <summary>
	/// The free edition's own store page, which its rate buttons open.
	/// </summary>
	const string FreeStorePage = "market://details?id=com.example.islandgamefree";

	[Fact]
	public void TheContactAndUpdatesButtonsOpenTheirAddresses()
	{
		Play();
		Config();
		Click("Button_Contact_Window");
		Assert.Equal("Contact", Manager.WindowString);
		Assert.Equal("Rate!", GameObject.Find("Button_Rate").GetComponentInChildren<GUIText>().text);
		Assert.Equal("Twitter", GameObject.Find("Button_Website").GetComponentInChildren<GUIText>().text);
		Assert.Equal("Contact", GameObject.Find("Button_Email").GetComponentInChildren<GUIText>().text);
		Click("Button_Rate");
		Click("Button_Website");
		Click("Button_Email");
		// The three contact buttons open their addresses in click order; rating goes to the free
		// page because this is the free edition.
		Assert.Equal(new[] { FreeStorePage, "http://www.gamesite.example", "mailto:contact@islandgame.example?subject=Ingame%20Contact&body=" }, EngineHost.OpenedUrls);

		// Config toggles the settings window, so a second call closes it.
		Config();
		Assert.Equal(string.Empty, Manager.WindowString);
		Config();
		Click("Button_Updates_Window");
		Assert.Equal("Updates", Manager.WindowString);
		// On the default platform the updates window has no RateButton, while the next test finds
		// one after switching to Android.
		Assert.Null(GameObject.Find("RateButton"));
		Click("ChangesButton");
		// The recent-changes link is the fourth address opened, after the three contact ones.
		Assert.Equal("http://www.islandgame.example/recent-changes/", EngineHost.OpenedUrls[3]);
		Click("CloseUpdatesButton");
		Assert.Equal(string.Empty, Manager.WindowString);
	}

	[Fact]
	public void TheFreeEditionReachesTheMenusAndItsBuyButtonOpensTheStore()
	{
		Title();
		// A stored "1" marks the free edition.
		Assert.Equal("1", PlayerPrefs.GetString("AppIsFree"));
		Assert.True(Manager.IS_FREE_GAME);
		Click("Button_Buy");
		Assert.Equal("http://store.islandgame.example/island-game", EngineHost.OpenedUrls[0]);

		// Under Android the buy button opens the full edition's store listing instead of the web
		// store.
		EngineHost.platform = RuntimePlatform.Android;
		Click("Button_Buy");
		Assert.Equal("market://details?id=com.example.islandgame", EngineHost.OpenedUrls[1]);
		Config();
		Click("Button_Updates_Window");
		Click("RateButton");
		Assert.Equal(FreeStorePage, EngineHost.OpenedUrls[2]);
	}

	[Fact]
	public void TheFreeEditionCannotCraftFullVersionItemsAndIsOfferedThePurchase()
	{
		Play(Of(new Inventory_WoodLogs(), 40), Of(new Inventory_IronNail(), 56));
		Assert.True(Manager.IS_FREE_GAME);
		// Pressing and releasing the Inventory button across one step opens the inventory. The
		// short run that follows lets the crafting panel build before tabs are clicked.
		EngineHost.SetButton("Inventory", true);
		EngineHost.Step();
		EngineHost.SetButton("Inventory", false);
		EngineHost.Run(0.1f);
		Click("CraftTab 1");
		Click("CraftItem 1");
		// The boat is a full-version item, so the free edition shows the purchase prompt and
		// quantity 0, with no craft button.
		Assert.Equal("Wooden boat", GameObject.FindWithTag("CraftingItemDetailsPanel").transform.Find("NameText").GetComponent<GUIText>().text);
		Assert.NotNull(GameObject.Find("PurchaseFullGame"));
		Assert.Equal("0", GameObject.Find("QuantityText").GetComponent<GUIText>().text);
		Assert.Null(GameObject.Find("CraftItemDetailsButton Craft"));
		Assert.Equal(0, CraftingRecipes.GetQuantityCanCraft(new Inventory_WoodenBoat()));

		Click("CraftItem 2");
		Assert.Equal("Wooden chest", GameObject.FindWithTag("CraftingItemDetailsPanel").transform.Find("NameText").GetComponent<GUIText>().text);
		Assert.Null(GameObject.Find("PurchaseFullGame"));
		Assert.NotNull(GameObject.Find("CraftItemDetailsButton Craft"));
		// The chest is allowed, and 8 can be made from the 40 logs and 56 nails.
		Assert.Equal(8, CraftingRecipes.GetQuantityCanCraft(new Inventory_WoodenChest()));
	}
}
