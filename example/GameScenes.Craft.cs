/*
 * Builds the crafting, smithing and brewing windows as GameObject trees and stores their roots on
 * the MainMenuManager prefab fields. In the main world it also adds the HUD craft widget and the
 * anvil and cauldron workstations. Each window kind follows one path: Grid builds the recipe grid,
 * Progress builds the progress view and Details builds the details panel. Each of these returns a
 * holder class of the objects it made, and the kind-specific method then copies those references
 * onto its own panel script. The generic parameters pick the scripts placed on tabs, cells and
 * buttons, so the three kinds share one layout and differ only in names, counts and scripts.
 */
using UnityEngine;

public static partial class GameScenes
{
	/// <summary>The objects of a recipe grid that its panel script points at.</summary>
	class WorkGrid
	{
		/// <summary>
		/// Filled by Grid. Root is the inactive "&lt;word&gt;MainPanel" object and Title its tab
		/// title text. Up and Down are the scroll arrows, which are plain objects with no script
		/// when Grid gets a null scroll tag.
		/// </summary>
		public GameObject Root, Title, Up, Down;
		/// <summary>
		/// Tabs has one entry per requested tab, while Cells always has 12, so any caller indexing
		/// Cells must stay below 12.
		/// </summary>
		public GameObject[] Tabs, Cells;
	}

	/// <summary>The objects of a details panel that its script points at.</summary>
	class WorkDetails
	{
		/// <summary>
		/// Filled by Details. Effects is always created but has no children when Details is asked
		/// for no effects, as it is for brewing.
		/// </summary>
		public GameObject Root, Quantity, Toggle, Start, QuantityChange, Name, Description, Picture, Worn, Amount, Effects, Recipe, TimeIcon, AmountHolder;
	}

	/// <summary>The objects of a progress view that its script points at.</summary>
	class WorkProgress
	{
		/// <summary>
		/// Filled by Progress. Pivot is a child of HealthBar, so hiding or moving HealthBar carries
		/// the pivot along.
		/// </summary>
		public GameObject Root, Amount, Picture, Worn, Name, Description, TimeLeft, HealthBar, Pivot, Take;
	}

	/// <summary>
	/// The crafting, smithing and brewing windows (each panel with its recipe grid and its progress
	/// view, each details panel with the recipe, quantity and start buttons) and, in the main world,
	/// the HUD crafting widget and the placed anvil and brewing cauldron that open them.
	/// </summary>
	static partial void AddCraftWindows(MainMenuManager manager)
	{
		// The six window prefabs are set before the level check, so the manager gets them in every
		// scene that calls this, not only the main world.
		manager.CraftingPanelPrefab = CraftingPanel();
		manager.CraftingItemDetailsPrefab = CraftingDetails();
		manager.SmithingPanelPrefab = SmithingPanel();
		manager.SmithingItemDetailsPrefab = SmithingDetails();
		manager.BrewingPanelPrefab = BrewingPanel();
		manager.BrewingItemDetailsPrefab = BrewingDetails();
		// Only the main world gets the widget and the placed workstations; any other level returns
		// with just the prefabs set.
		if (Application.loadedLevelName != "MainWorld")
			return;
		CraftingWidget();
		Workstation("Anvil");
		Workstation("Brewing cauldron");
	}

	/// <summary>The placed form of a workstation, as Resources "Prefabs/Deployed/Deployed_&lt;item&gt;" that a saved game's deploy loads.</summary>
	static void Workstation(string itemName)
	{
		// The item name serves both in the Resources path and as the name stored on the item and
		// its save record. "Anvil" gives the path "Prefabs/Deployed/Deployed_Anvil" and the name
		// "Anvil".
		GameObject go = Prefab("Prefabs/Deployed/Deployed_" + itemName, "Interactive");
		go.AddComponent<Collider>();
		go.AddComponent<InworldItem>().ItemName = itemName;
		go.AddComponent<DeploySaving>().ItemName = itemName;
	}

	/// <summary>
	/// Crafting panel: a seven-tab grid whose cells also carry gender images and clothing slot
	/// texts, a progress view, and a hidden equip selection, all under one root that carries
	/// CraftingPanelPrefab.
	/// </summary>
	static GameObject CraftingPanel()
	{
		GameObject root = Prefab("UI/CraftingPanel", "CraftPanel");
		// Seven tabs and a non-null scroll tag, so both arrows become tagged buttons with
		// InventoryCellEffect. The tab and cell scripts come from the type arguments.
		WorkGrid grid = Grid<CraftingMainPanelTabEffect, CraftingMainPanelItemDetailsButton>("Craft", root.transform, "CraftingPanel", 7, "CraftingScrollPanelButton");
		// This 12 must match the 12 cells Grid always makes; a larger count would index past the
		// end of grid.Cells.
		for (int i = 0; i < 12; i++)
		{
			// These extra children exist only in crafting cells, beside the "CraftItemImage n"
			// picture that Grid already added to the same cell.
			WorkPicture("GenderItemImage " + i, grid.Cells[i].transform);
			Text("ClothingSlotText " + i, grid.Cells[i].transform);
		}
		// The grid script sits on grid.Root, which Grid left inactive, so Unity does not run it
		// until that object is activated.
		CraftingMainPanelPrefab main = grid.Root.AddComponent<CraftingMainPanelPrefab>();
		main.TabTypeText = grid.Title;
		main.UpScrollArrow = grid.Up;
		main.DownScrollArrow = grid.Down;
		main.TabsObjects = grid.Tabs;
		main.CraftableItems = grid.Cells;
		// WorkTexture returns null when no texture exists at the path, so a missing image leaves
		// these fields null instead of failing here.
		main.ActiveTabTexture = WorkTexture("ActiveTab");
		main.MaleTexture = WorkTexture("Male");
		main.FemaleTexture = WorkTexture("Female");

		// The progress view is a sibling of the grid under the same root, and Progress also leaves
		// it inactive.
		WorkProgress view = Progress<CraftingProgressTakeButton>(root.transform, "CraftingProgressPanel");
		CraftingProgressPrefab progress = view.Root.AddComponent<CraftingProgressPrefab>();
		progress.ItemAmountCrafting = view.Amount;
		progress.ItemTextureCrafting = view.Picture;
		progress.ItemTextureWornIcon = view.Worn;
		progress.ItemNameCrafting = view.Name;
		progress.ItemDescriptionCrafting = view.Description;
		progress.ItemTimeLeftTextObject = view.TimeLeft;
		progress.HealthBarParent = view.HealthBar;
		progress.PivotBarObject = view.Pivot;
		progress.TakeButtonObject = view.Take;

		// The panel script on the root holds references to both areas built above. The equip
		// selection exists only for crafting and starts hidden.
		CraftingPanelPrefab panel = root.AddComponent<CraftingPanelPrefab>();
		panel.CraftSelectionObject = grid.Root;
		panel.CraftProgressObject = view.Root;
		panel.EquipSelectionObject = Make("EquipSelection", root.transform);
		panel.EquipSelectionObject.SetActive(false);
		return root;
	}

	/// <summary>
	/// Crafting details: the shared layout with effect rows, plus a purchase-full-game holder, a
	/// damage multiplier text and the clothing bonus texts under the recipe area.
	/// </summary>
	static GameObject CraftingDetails()
	{
		// True asks Details for the five pairs of positive and negative effect texts; the tag
		// becomes the tag of the loaded root.
		WorkDetails parts = Details<CraftingItemDetailsDetailsRecipeBtn, CraftingItemDetailsCraftButton, CraftingItemDetailsChangeQuantity>("Craft", "CraftingItemDetailsPanel", true);
		CraftingItemDetailsPrefab details = parts.Root.AddComponent<CraftingItemDetailsPrefab>();
		details.CraftQuantityButton = parts.Quantity;
		details.CraftDetailsRecipeButton = parts.Toggle;
		details.CraftStartButton = parts.Start;
		details.CraftButtonQuantityChange = parts.QuantityChange;
		details.NameText = parts.Name;
		details.DescriptionText = parts.Description;
		details.ItemTexture = parts.Picture;
		details.ItemWornTexture = parts.Worn;
		details.ItemCraftedAmountText = parts.Amount;
		details.NegativePositiveEffectsParent = parts.Effects;
		details.RecipeParent = parts.Recipe;
		details.TimeIcon = parts.TimeIcon;
		details.AmountUsageHolderObject = parts.AmountHolder;
		details.PurchaseFullGameHolderObject = Make("PurchaseFullGame", parts.Root.transform);
		Text("DamageMultText", parts.Recipe.transform);
		// The clothing details group is a child of the recipe area, so it is shown or hidden along
		// with RecipeParent.
		details.ClothingDetailsObject = Make("ClothingDetails", parts.Recipe.transform);
		// Each bonus becomes a text named exactly as listed, for example "ArmorBonus".
		foreach (string bonus in new[] { "ArmorBonus", "TemperatureBonus", "StaminaBonus", "RadiationBonus" })
			Text(bonus, details.ClothingDetailsObject.transform);
		return parts.Root;
	}

	/// <summary>
	/// Smithing panel: two tabs, no extra cell children and no male or female textures; otherwise
	/// the same steps as CraftingPanel.
	/// </summary>
	static GameObject SmithingPanel()
	{
		GameObject root = Prefab("UI/SmithingPanel", "SmithPanel");
		// With word "Smith", the cells are named "SmithItem 0" to "SmithItem 11" and the tabs
		// "SmithTab 0" and "SmithTab 1".
		WorkGrid grid = Grid<SmithingMainPanelTabEffect, SmithingMainPanelItemDetailsButton>("Smith", root.transform, "SmithingPanel", 2, "SmithingScrollPanelButton");
		SmithingMainPanelPrefab main = grid.Root.AddComponent<SmithingMainPanelPrefab>();
		main.TabTypeText = grid.Title;
		main.UpScrollArrow = grid.Up;
		main.DownScrollArrow = grid.Down;
		main.TabsObjects = grid.Tabs;
		main.SmithableItems = grid.Cells;
		main.ActiveTabTexture = WorkTexture("ActiveTab");

		WorkProgress view = Progress<SmithingProgressTakeButton>(root.transform, "SmithingProgressPanel");
		SmithingProgressPrefab progress = view.Root.AddComponent<SmithingProgressPrefab>();
		progress.ItemAmountSmithing = view.Amount;
		progress.ItemTextureSmithing = view.Picture;
		progress.ItemTextureWornIcon = view.Worn;
		progress.ItemNameSmithing = view.Name;
		progress.ItemDescriptionSmithing = view.Description;
		progress.ItemTimeLeftTextObject = view.TimeLeft;
		progress.HealthBarParent = view.HealthBar;
		progress.PivotBarObject = view.Pivot;
		progress.TakeButtonObject = view.Take;

		SmithingPanelPrefab panel = root.AddComponent<SmithingPanelPrefab>();
		panel.SmithSelectionObject = grid.Root;
		panel.SmithProgressObject = view.Root;
		return root;
	}

	/// <summary>
	/// Same shape as the crafting details, effect rows included, but without the purchase holder
	/// and the clothing texts.
	/// </summary>
	static GameObject SmithingDetails()
	{
		WorkDetails parts = Details<SmithingItemDetailsDetailsRecipeBtn, SmithingItemDetailsSmithButton, SmithingItemDetailsChangeQuantity>("Smith", "SmithingItemDetailsPanel", true);
		SmithingItemDetailsPrefab details = parts.Root.AddComponent<SmithingItemDetailsPrefab>();
		details.SmithQuantityButton = parts.Quantity;
		details.SmithDetailsRecipeButton = parts.Toggle;
		details.SmithStartButton = parts.Start;
		details.SmithButtonQuantityChange = parts.QuantityChange;
		details.NameText = parts.Name;
		details.DescriptionText = parts.Description;
		details.ItemTexture = parts.Picture;
		details.ItemWornTexture = parts.Worn;
		details.SmithAmountText = parts.Amount;
		details.NegativePositiveEffectsParent = parts.Effects;
		details.RecipeParent = parts.Recipe;
		details.TimeIcon = parts.TimeIcon;
		details.AmountHolderObject = parts.AmountHolder;
		return parts.Root;
	}

	/// <summary>
	/// Brewing panel: a single tab, and scroll arrows that carry neither a tag nor a script.
	/// </summary>
	static GameObject BrewingPanel()
	{
		GameObject root = Prefab("UI/BrewingPanel", "BrewPanel");
		// A null scroll tag makes ScrollArrow return plain objects named "Up" and "Down", with no
		// InventoryCellEffect.
		WorkGrid grid = Grid<BrewingMainPanelTabEffect, BrewingMainPanelItemDetailsButton>("Brew", root.transform, "BrewingPanel", 1, null);
		BrewingMainPanelPrefab main = grid.Root.AddComponent<BrewingMainPanelPrefab>();
		main.TabTypeText = grid.Title;
		main.UpScrollArrow = grid.Up;
		main.DownScrollArrow = grid.Down;
		main.TabsObjects = grid.Tabs;
		main.BrewableItems = grid.Cells;
		main.ActiveTabTexture = WorkTexture("ActiveTab");

		WorkProgress view = Progress<BrewingProgressTakeButton>(root.transform, "BrewingProgressPanel");
		BrewingProgressPrefab progress = view.Root.AddComponent<BrewingProgressPrefab>();
		progress.ItemAmountBrewing = view.Amount;
		progress.ItemTextureBrewing = view.Picture;
		progress.ItemTextureWornIcon = view.Worn;
		progress.ItemNameBrewing = view.Name;
		progress.ItemDescriptionBrewing = view.Description;
		progress.ItemTimeLeftTextObject = view.TimeLeft;
		progress.HealthBarParent = view.HealthBar;
		progress.PivotBarObject = view.Pivot;
		progress.TakeButtonObject = view.Take;

		BrewingPanelPrefab panel = root.AddComponent<BrewingPanelPrefab>();
		panel.BrewSelectionObject = grid.Root;
		panel.BrewProgressObject = view.Root;
		return root;
	}

	static GameObject BrewingDetails()
	{
		// False skips the effect rows, so NegativePositiveEffectsParent points at an empty
		// "Effects" object.
		WorkDetails parts = Details<BrewingItemDetailsDetailsRecipeBtn, BrewingItemDetailsBrewButton, BrewingItemDetailsChangeQuantity>("Brew", "BrewingItemDetailsPanel", false);
		BrewingItemDetailsPrefab details = parts.Root.AddComponent<BrewingItemDetailsPrefab>();
		details.BrewQuantityButton = parts.Quantity;
		details.BrewDetailsRecipeButton = parts.Toggle;
		details.BrewStartButton = parts.Start;
		details.BrewButtonQuantityChange = parts.QuantityChange;
		details.NameText = parts.Name;
		details.DescriptionText = parts.Description;
		details.ItemTexture = parts.Picture;
		details.ItemWornTexture = parts.Worn;
		details.BrewAmountText = parts.Amount;
		details.NegativePositiveEffectsParent = parts.Effects;
		details.RecipeParent = parts.Recipe;
		details.TimeIcon = parts.TimeIcon;
		details.AmountHolderObject = parts.AmountHolder;
		return parts.Root;
	}

	/// <summary>
	/// The HUD widget of the craft in progress: its item's icon, the time left and bar, and "Take (F)"
	/// once done, a button that takes the items.
	/// </summary>
	static void CraftingWidget()
	{
		// The widget is a root-level object, not placed under a UI panel. All its parts hang under
		// WidgetHolder, the object the script receives as its holder.
		GameCraftingWidget widget = Make("GameCrafting").AddComponent<GameCraftingWidget>();
		widget.WidgetHolder = Make("WidgetHolder", widget.transform);
		Transform holder = widget.WidgetHolder.transform;
		widget.PivotBarObject = Make("PivotBar", holder);
		widget.ItemTimeLeftTextObject = Text("TimeLeftText", holder).gameObject;
		widget.WidgetItemIconObject = WorkPicture("ItemIcon", holder);
		// The take button keeps the texture that Button gives it and also gets a GUIText, the
		// click relay and the take script. The widget stores the whole object as TakeTextObject.
		GameObject take = Button("CraftingWidgetTakeButton", holder).gameObject;
		take.AddComponent<GUIText>();
		take.AddComponent<ButtonActionClick>();
		take.AddComponent<CraftingWidgetTakeButton>();
		widget.TakeTextObject = take;
	}

	/// <summary>
	/// "&lt;word&gt;MainPanel" (hidden until its panel shows it): the title, the scroll arrows, the
	/// tabs "&lt;word&gt;Tab n" and the 12 cells "&lt;word&gt;Item n" with their images.
	/// </summary>
	static WorkGrid Grid<TTab, TCell>(string word, Transform parent, string tag, int tabCount, string scrollTag) where TTab : Component where TCell : Component
	{
		// Builds the grid in this order: a root under parent with the given tag, left inactive,
		// then the title, the arrows, the tabs and 12 cells, each child named from word.
		WorkGrid grid = new WorkGrid();
		grid.Root = Make(word + "MainPanel", parent, tag);
		// Deactivated right away, so the grid stays hidden until its panel script activates this
		// object.
		grid.Root.SetActive(false);
		grid.Title = Text("TabTypeText", grid.Root.transform).gameObject;
		grid.Up = ScrollArrow("Up", grid.Root.transform, scrollTag);
		grid.Down = ScrollArrow("Down", grid.Root.transform, scrollTag);
		// tabCount sizes the array: zero gives an empty tab list, and a negative value makes the
		// array creation throw.
		grid.Tabs = new GameObject[tabCount];
		for (int i = 0; i < tabCount; i++)
		{
			// For word "Craft" and i = 2 this gives "CraftTab 2"; the cell loop below makes
			// "CraftItem 2" with its picture "CraftItemImage 2".
			grid.Tabs[i] = Button(word + "Tab " + i, grid.Root.transform).gameObject;
			grid.Tabs[i].AddComponent<TTab>();
		}
		// The cell count is fixed at 12, whatever the tab count.
		grid.Cells = new GameObject[12];
		for (int i = 0; i < 12; i++)
		{
			grid.Cells[i] = Button(word + "Item " + i, grid.Root.transform).gameObject;
			grid.Cells[i].AddComponent<TCell>();
			WorkPicture(word + "ItemImage " + i, grid.Cells[i].transform);
		}
		return grid;
	}

	/// <summary>
	/// Returns a plain object when tag is null, and otherwise a tagged button with
	/// InventoryCellEffect. Grid passes the same tag for both Up and Down.
	/// </summary>
	static GameObject ScrollArrow(string name, Transform parent, string tag)
	{
		if (tag == null)
			return Make(name, parent);
		GameObject arrow = Button(name, parent, tag).gameObject;
		arrow.AddComponent<InventoryCellEffect>();
		return arrow;
	}

	/// <summary>
	/// A details panel: name, description, picture, the output amount, the recipe rows "RecipeText n"
	/// and "RecipeIcon n" with "&lt;word&gt;TimeText" and "ExpText", the quantity, its + and - buttons,
	/// the recipe/effects toggle and the start button "&lt;word&gt;ItemDetailsButton &lt;word&gt;".
	/// </summary>
	static WorkDetails Details<TToggle, TStart, TChange>(string word, string tag, bool effects) where TToggle : Component where TStart : Component where TChange : Component
	{
		// Loads the panel from Resources "UI/<word>ItemDetails", then adds every part under the
		// names its script expects.
		WorkDetails parts = new WorkDetails();
		// For word "Brew" the path is "UI/BrewItemDetails"; the tag comes from the caller.
		parts.Root = Prefab("UI/" + word + "ItemDetails", tag);
		Transform root = parts.Root.transform;
		parts.Name = Text("NameText", root).gameObject;
		parts.Description = Text("DescriptionText", root).gameObject;
		parts.Picture = WorkPicture("ItemTexture", root);
		parts.Worn = WorkPicture("ItemWornTexture", root);
		parts.Amount = Text("AmountText", root).gameObject;
		parts.AmountHolder = Make("AmountHolder", root);
		parts.Quantity = Make("QuantityButton", root);
		Text("QuantityText", parts.Quantity.transform);
		parts.QuantityChange = Make("QuantityChange", root);
		// Both quantity buttons carry the same TChange script and differ only by name.
		Button("AddQuantity", parts.QuantityChange.transform).gameObject.AddComponent<TChange>();
		Button("RemoveQuantity", parts.QuantityChange.transform).gameObject.AddComponent<TChange>();
		parts.Toggle = WorkButton<TToggle>("DetailsRecipeButton", root);
		// For word "Smith" the start button is named "SmithItemDetailsButton Smith".
		parts.Start = WorkButton<TStart>(word + "ItemDetailsButton " + word, root);
		parts.Recipe = Make("Recipe", root);
		// Seven recipe rows, each a text and a picture: "RecipeText 0" to "RecipeText 6" and
		// "RecipeIcon 0" to "RecipeIcon 6".
		for (int i = 0; i < 7; i++)
		{
			Text("RecipeText " + i, parts.Recipe.transform);
			WorkPicture("RecipeIcon " + i, parts.Recipe.transform);
		}
		// The time icon, the time text and the experience text are made inside Recipe, after the
		// rows.
		parts.TimeIcon = Make("TimeIcon", parts.Recipe.transform);
		Text(word + "TimeText", parts.Recipe.transform);
		Text("ExpText", parts.Recipe.transform);
		parts.Effects = Make("Effects", root);
		// The effects flag is part of the loop condition: false runs no pass, and true runs five
		// passes that make ten texts.
		for (int i = 0; effects && i < 5; i++)
		{
			Text("PositiveEffectItemText " + i, parts.Effects.transform);
			Text("NegativeEffectItemText " + i, parts.Effects.transform);
		}
		return parts;
	}

	/// <summary>A progress view (hidden until its panel shows it): the item, the time left, the bar and the take button.</summary>
	static WorkProgress Progress<TTake>(Transform parent, string tag) where TTake : Component
	{
		// Builds the view as an object named "Progress" under parent, tagged and inactive; every
		// part hangs under it.
		WorkProgress view = new WorkProgress();
		view.Root = Make("Progress", parent, tag);
		view.Root.SetActive(false);
		Transform root = view.Root.transform;
		view.Amount = Text("AmountText", root).gameObject;
		view.Picture = WorkPicture("ItemTexture", root);
		view.Worn = WorkPicture("ItemWornIcon", root);
		view.Name = Text("NameText", root).gameObject;
		view.Description = Text("DescriptionText", root).gameObject;
		view.TimeLeft = Text("TimeLeftText", root).gameObject;
		view.HealthBar = Make("HealthBar", root);
		// The pivot is made as a child of the health bar, so the bar has to be created first.
		view.Pivot = Make("PivotBar", view.HealthBar.transform);
		view.Take = WorkButton<TTake>("TakeButton", root);
		return view;
	}

	/// <summary>A button with its script and a label under it.</summary>
	static GameObject WorkButton<T>(string name, Transform parent) where T : Component
	{
		// The script is added before the label, and every such button's text child is named
		// "Label".
		GameObject button = Button(name, parent).gameObject;
		button.AddComponent<T>();
		Text("Label", button.transform);
		return button;
	}

	/// <summary>
	/// A picture is an object with a GUITexture and no texture assigned here.
	/// </summary>
	static GameObject WorkPicture(string name, Transform parent)
	{
		GameObject picture = Make(name, parent);
		picture.AddComponent<GUITexture>();
		return picture;
	}

	static Texture2D WorkTexture(string name)
	{
		// Loads from Resources "Images/GUI/<name>", so "ActiveTab" reads "Images/GUI/ActiveTab". A
		// missing asset yields null, and casting null to Texture2D succeeds.
		return (Texture2D)Resources.Load("Images/GUI/" + name, typeof(Texture2D));
	}
}
