/*
 * Static helpers that drive the legacy HUD by finding scene objects by name or tag on every call
 * and writing into their GUIText labels, GUITexture images and transform scales. Nothing is cached
 * between calls, so the object names, tags and Resources paths written here must match the scene
 * and prefabs exactly. Status and information panels reuse an existing tagged object and only
 * instantiate a prefab when none is found. Every progress bar works the same way: a fraction is
 * computed, multiplied by ProgressBarFullLength and written to the X scale, while Y and Z stay
 * fixed. The action buttons are chosen first by what the player's hit collider is touching, then
 * by the type of the held item.
 */
using UnityEngine;

//This class does all kinds of things for the UI, 
//such as adjusting progress bars, updating the inventory etc.
public class UIFunctions : MonoBehaviour {
	/// <summary>
	/// Width of a bar at 100%. Every bar sets its X scale to fraction times this.
	/// </summary>
	private static float ProgressBarFullLength = .0101311f;

	/// <summary>
	/// Keeps a single warning panel. If an object tagged StatusWarning exists, only its text is
	/// replaced; otherwise the StatusPanel prefab is loaded and instantiated. For the next call to
	/// reuse it, the instantiated panel must itself carry the StatusWarning tag, or each call adds
	/// another panel.
	/// </summary>
	public static void DoStatusBarWarning(string _str)
	{
		if(GameObject.FindWithTag("StatusWarning")==null){
			GameObject StatusPanel = (GameObject)Instantiate(Resources.Load("StatusPanel", typeof(GameObject)));
			StatusPanel.GetComponentInChildren<GUIText>().text = _str;
		}
		else{
			GameObject.FindWithTag("StatusWarning").GetComponentInChildren<GUIText>().text = _str;
		}
	}

	/// <summary>
	/// Same reuse-or-instantiate pattern as DoStatusBarWarning, but with the StatusInformation tag
	/// and the InfoText prefab.
	/// </summary>
	public static void DoInformationText(string _str)
	{
		if(GameObject.FindWithTag("StatusInformation")==null){
			GameObject InfoPanel = (GameObject)Instantiate(Resources.Load("InfoText", typeof(GameObject)));
			InfoPanel.GetComponentInChildren<GUIText>().text = _str;
		}
		else{
			GameObject.FindWithTag("StatusInformation").GetComponentInChildren<GUIText>().text = _str;
		}
	}

	/// <summary>
	/// Asks the PlayerInventoryPrefab on the object tagged InventoryPanel to reload, and does
	/// nothing when no such panel is open.
	/// </summary>
	private static void RefreshInventoryPanel()
	{
		GameObject InventoryPanel = GameObject.FindWithTag("InventoryPanel");
		if(InventoryPanel != null){
			InventoryPanel.GetComponent<PlayerInventoryPrefab>().ReloadInventory();
		}
	}
	/// <summary>
	/// Public entry point with the same body as RefreshInventoryPanel: reloads the tagged inventory
	/// panel if present, otherwise does nothing.
	/// </summary>
	public static void RefreshInventoryPanelItems()
	{
		GameObject InventoryPanel = GameObject.FindWithTag("InventoryPanel");
		if(InventoryPanel != null){
			InventoryPanel.GetComponent<PlayerInventoryPrefab>().ReloadInventory();
		}
	}

	/// <summary>
	/// Looked up by object name rather than by tag, unlike the other panels, so renaming the
	/// ConstantInventory object silently turns this into a no-op.
	/// </summary>
	public static void RefreshConstantInventory()
	{
		GameObject CIPanel = GameObject.Find("ConstantInventory");
		if(CIPanel != null){
			CIPanel.GetComponent<ConstantInventoryPrefab>().Refresh();
		}
	}

	/// <summary>
	/// Refreshes the PlayerEquipPrefab on the object tagged EquipPanel, and only when that panel
	/// exists.
	/// </summary>
	public static void RefreshEquipInventory()
	{
		GameObject EIPanel = GameObject.FindWithTag("EquipPanel");
		if(EIPanel != null){
			EIPanel.GetComponent<PlayerEquipPrefab>().Refresh();
		}
	}

	/// <summary>
	/// The label names the mode a press would switch to, not the current one: while running it
	/// reads "Walk", otherwise "Run", both passed through the translator.
	/// </summary>
	public static void DoRunDisplayButton(bool _isRunning){
		if(_isRunning == true)
		{
			GameObject RunButton = GameObject.Find ("RunActionButton");
			RunButton.GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Walk");
		}
		else
		{
			GameObject RunButton = GameObject.Find ("RunActionButton");
			RunButton.GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Run");
		}
	}

	/// <summary>
	/// Sets the main and secondary action buttons. A collider target takes priority over the held
	/// item; with no target and no item, the buttons depend on what the collider finds. The child
	/// object is renamed with an _Interact suffix or an empty one, which ControlPanelActionButton
	/// reads to pick the action, so keep them in step with the texture and label.
	/// </summary>
	public static void DoActionButtonDisplay(Inventory_Item _item)
	{
		// Bails out before any resource loading when the _UI root is missing, leaving the buttons
		// unchanged.
		if(GameObject.Find("_UI")==null){
			return;
		}
		GameObject MainButton = GameObject.Find ("MainActionButton");
		GameObject SecondaryButton = GameObject.Find ("SecondaryActionButton");
		// All seven icon textures are loaded on every call, even though each branch below uses
		// only one or two of them.
		Texture2D FistButtonTexture = (Texture2D)Resources.Load("Images/GUI/FistActionIcon", typeof(Texture2D));
		Texture2D KickButtonTexture = (Texture2D)Resources.Load("Images/GUI/KickActionIcon", typeof(Texture2D));
		Texture2D InteractButtonTexture = (Texture2D)Resources.Load("Images/GUI/InteractActionIcon", typeof(Texture2D));
		Texture2D ToolButtonTexture = (Texture2D)Resources.Load("Images/GUI/ToolActionIcon", typeof(Texture2D));
		Texture2D GunButtonTexture = (Texture2D)Resources.Load("Images/GUI/GunActionIcon", typeof(Texture2D));
		Texture2D ConsumableButtonTexture = (Texture2D)Resources.Load("Images/GUI/ConsumableActionIcon", typeof(Texture2D));
		Texture2D TransparentButtonTexture = (Texture2D)Resources.Load("Images/GUI/Transparent", typeof(Texture2D));
		
		// Without the player's hit collider there is nothing to inspect, so the buttons keep
		// whatever the previous call set.
		if(GameObject.Find("PlayerHitCollider")==null){
			return;
		}

		// A current collision target is checked first and overrides the held _item entirely; _item
		// is only looked at when nothing is being touched.
		if(GameObject.Find("PlayerHitCollider").GetComponent<PlayerHitColliderInteractionController>().currentCollidingObject!=null){
			//if currenColliderInteractionObject is not an enemy or non interactible, display interact
			string interactableObjectTag = GameObject.Find("PlayerHitCollider").GetComponent<PlayerHitColliderInteractionController>().currentCollidingObject.tag;
			// For these tags the method returns without touching either button, so the display set
			// by an earlier call stays as it was.
			if( interactableObjectTag == "enemy" || 
			    interactableObjectTag == "rock" || 
			    interactableObjectTag == "tree" || 
			    interactableObjectTag == "cactus" || 
			    interactableObjectTag == "InactiveResource"){
				return;
			}
			// The main button is switched to Interact before the item name is known, so if the
			// lookup below finds no name, the main button shows Interact while the secondary keeps
			// its previous state.
			MainButton.transform.GetChild(0).name = "ActionButtonImage_Interact";
			MainButton.GetComponentInChildren<GUITexture>().texture = InteractButtonTexture;
			MainButton.GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Interact");
			GameObject CollidingObject = GameObject.Find("PlayerHitCollider").GetComponent<PlayerHitColliderInteractionController>().currentCollidingObject;
			string ItemName = string.Empty;
			// The collider may belong to a child object, so when the touched object has no
			// InworldItem the code climbs to transform.root and reads the name from there.
			if(CollidingObject!=null&&CollidingObject.GetComponent<InworldItem>()==null)
			{
				CollidingObject = CollidingObject.transform.root.gameObject;
				if(CollidingObject.GetComponent<InworldItem>()!=null){
					ItemName = CollidingObject.GetComponent<InworldItem>().ItemName;
				}
			}
			else if(CollidingObject!=null){
				ItemName = CollidingObject.GetComponent<InworldItem>().ItemName;
			}

			// Reached, for example, when neither the touched object nor its root carries an
			// InworldItem.
			if(ItemName == string.Empty) {
				return; //no item name found, this isn't an InworldItem
			}

			// Takeable is tested before IsDestroyableInsteadOfTaking, so an item with both flags
			// shows "Take".
			Inventory_Item _itemTarget = InventoryItemList.getItemClass(ItemName);
			if(_itemTarget.isTakeable){
				SecondaryButton.transform.GetChild(0).name = "SecondaryActionButtonImage_Interact";
				SecondaryButton.GetComponentInChildren<GUITexture>().texture = InteractButtonTexture;
				SecondaryButton.GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Take");
			}
			else if(_itemTarget.IsDestroyableInsteadOfTaking == true){
				SecondaryButton.transform.GetChild(0).name = "SecondaryActionButtonImage_Interact";
				SecondaryButton.GetComponentInChildren<GUITexture>().texture = InteractButtonTexture;
				SecondaryButton.GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Destroy");
			}
			else
			{
				// Neither takeable nor destroyable: the secondary button is blanked with the
				// transparent texture and an empty label, and its child name loses the _Interact
				// suffix.
				MainButton.transform.GetChild(0).name = "ActionButtonImage_Interact";
				SecondaryButton.transform.GetChild(0).name = "SecondaryActionButtonImage_";
				SecondaryButton.GetComponentInChildren<GUITexture>().texture = TransparentButtonTexture;
				MainButton.GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Interact");
				SecondaryButton.GetComponentInChildren<GUIText>().text = string.Empty;
			}
		}
		else if(_item == null){
			// Runs only when currentCollidingObject was null at the check above. Unlike that
			// branch, there is no early return on an empty ItemName, so the item lookup below runs
			// with whatever name was found.
			MainButton.transform.GetChild(0).name = "ActionButtonImage_Interact";
			MainButton.GetComponentInChildren<GUITexture>().texture = InteractButtonTexture;
			MainButton.GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Interact");
			GameObject CollidingObject = GameObject.Find("PlayerHitCollider").GetComponent<PlayerHitColliderInteractionController>().currentCollidingObject;
			string ItemName = string.Empty;
			if(CollidingObject!=null&&CollidingObject.GetComponent<InworldItem>()==null)
			{
				CollidingObject = CollidingObject.transform.root.gameObject;
				ItemName = CollidingObject.GetComponent<InworldItem>().ItemName;
			}
			else if(CollidingObject!=null){
				ItemName = CollidingObject.GetComponent<InworldItem>().ItemName;
			}
			Inventory_Item _itemTarget = InventoryItemList.getItemClass(ItemName);
			if(_itemTarget.isTakeable){
				SecondaryButton.transform.GetChild(0).name = "SecondaryActionButtonImage_Interact";
				SecondaryButton.GetComponentInChildren<GUITexture>().texture = InteractButtonTexture;
				SecondaryButton.GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Take");
			}
			else if(_itemTarget.IsDestroyableInsteadOfTaking == true){
				SecondaryButton.transform.GetChild(0).name = "SecondaryActionButtonImage_Interact";
				SecondaryButton.GetComponentInChildren<GUITexture>().texture = InteractButtonTexture;
				SecondaryButton.GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Destroy");
			}
			else
			{
				MainButton.transform.GetChild(0).name = "ActionButtonImage_Interact";
				SecondaryButton.transform.GetChild(0).name = "SecondaryActionButtonImage_";
				SecondaryButton.GetComponentInChildren<GUITexture>().texture = TransparentButtonTexture;
				MainButton.GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Interact");
				SecondaryButton.GetComponentInChildren<GUIText>().text = string.Empty;
			}
		}
		else if(_item.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Deployable){
			// Each held-item branch clears both _Interact suffixes and blanks the secondary
			// button. Only the main texture and label differ: Deploy uses the interact icon.
			MainButton.transform.GetChild(0).name = "ActionButtonImage_";
			SecondaryButton.transform.GetChild(0).name = "SecondaryActionButtonImage_";
			MainButton.GetComponentInChildren<GUITexture>().texture = InteractButtonTexture;
			SecondaryButton.GetComponentInChildren<GUITexture>().texture = TransparentButtonTexture;
			MainButton.GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Deploy");
			SecondaryButton.GetComponentInChildren<GUIText>().text = string.Empty;
		}
		else if(_item.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Bow){
			MainButton.transform.GetChild(0).name = "ActionButtonImage_";
			SecondaryButton.transform.GetChild(0).name = "SecondaryActionButtonImage_";
			MainButton.GetComponentInChildren<GUITexture>().texture = InteractButtonTexture;
			SecondaryButton.GetComponentInChildren<GUITexture>().texture = TransparentButtonTexture;
			MainButton.GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Use");
			SecondaryButton.GetComponentInChildren<GUIText>().text = string.Empty;
		}
		else if(_item.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Tool){
			MainButton.transform.GetChild(0).name = "ActionButtonImage_";
			SecondaryButton.transform.GetChild(0).name = "SecondaryActionButtonImage_";
			MainButton.GetComponentInChildren<GUITexture>().texture = ToolButtonTexture;
			SecondaryButton.GetComponentInChildren<GUITexture>().texture = TransparentButtonTexture;
			MainButton.GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Use");
			SecondaryButton.GetComponentInChildren<GUIText>().text = string.Empty;
		}
		else if(_item.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Gun){
			MainButton.transform.GetChild(0).name = "ActionButtonImage_";
			SecondaryButton.transform.GetChild(0).name = "SecondaryActionButtonImage_";
			MainButton.GetComponentInChildren<GUITexture>().texture = GunButtonTexture;
			SecondaryButton.GetComponentInChildren<GUITexture>().texture = TransparentButtonTexture;
			MainButton.GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Use");
			SecondaryButton.GetComponentInChildren<GUIText>().text = string.Empty;
		}
		else if(_item.InventoryItemTypeObject == Inventory_Item.InventoryItemType.ConsumableFood){
			MainButton.transform.GetChild(0).name = "ActionButtonImage_";
			SecondaryButton.transform.GetChild(0).name = "SecondaryActionButtonImage_";
			MainButton.GetComponentInChildren<GUITexture>().texture = ConsumableButtonTexture;
			SecondaryButton.GetComponentInChildren<GUITexture>().texture = TransparentButtonTexture;
			MainButton.GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Eat");
			SecondaryButton.GetComponentInChildren<GUIText>().text = string.Empty;
		}
		else if(_item.InventoryItemTypeObject == Inventory_Item.InventoryItemType.ConsumableDrink){
			MainButton.transform.GetChild(0).name = "ActionButtonImage_";
			SecondaryButton.transform.GetChild(0).name = "SecondaryActionButtonImage_";
			MainButton.GetComponentInChildren<GUITexture>().texture = ConsumableButtonTexture;
			SecondaryButton.GetComponentInChildren<GUITexture>().texture = TransparentButtonTexture;
			MainButton.GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Drink");
			SecondaryButton.GetComponentInChildren<GUIText>().text = string.Empty;
		}
		else{
			// Any other item type falls back to Punch and Kick. This is the only held-item case
			// where the secondary button gets a visible texture and label.
			MainButton.transform.GetChild(0).name = "ActionButtonImage_";
			SecondaryButton.transform.GetChild(0).name = "SecondaryActionButtonImage_";
			MainButton.GetComponentInChildren<GUITexture>().texture = FistButtonTexture;
			SecondaryButton.GetComponentInChildren<GUITexture>().texture = KickButtonTexture;
			MainButton.GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Punch");
			SecondaryButton.GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Kick");
		}
	}

	/// <summary>
	/// For example, maxHealth 80 and currHealth 30 give healthLevel 0.375. The label shows 37%, and
	/// the bar X scale is 0.375 × .0101311 ≈ .0037992.
	/// </summary>
	public static void UpdateEnemyProgressBars(int maxHealth, int currHealth){
		float healthLevel = (float)currHealth/(float)maxHealth;
		// The cast truncates rather than rounds, so 37.5 becomes 37.
		int healthPercent = (int)(healthLevel*100f);
		Transform healthProgressBar = GameObject.Find("ProgressBarEnemyStatHealth").transform;
		GameObject.Find("EnemyStatTextHealth").GetComponent<GUIText>().text = Languages.instance.Translate("Health") + ": " + healthPercent.ToString() + "%";
		// Only the X scale carries the value; the Y and Z constants keep the bar's height and
		// depth the same for every bar in this class.
		healthProgressBar.transform.localScale = new Vector3(healthLevel*ProgressBarFullLength , 0.03755573f,0.01508291f);
	}

	public static void UpdatePlayerProgressBars(){
		// Returns quietly when the player stat panel is not in the scene.
		if(GameObject.Find("PlayerStatUI")==null){
			return;
		}
		int healthLevel = PlayerFunctions.GetPlayerHealth();
		// Every maximum is 100, so each fraction is simply the stat divided by 100, and each label
		// shows the raw stat followed by a percent sign.
		int MaxhealthLevel = 100;
		int hungerLevel = PlayerFunctions.GetPlayerHunger();
		int MaxhungerLevel = 100;
		int thirstLevel = PlayerFunctions.GetPlayerThirst();
		int MaxthirstLevel = 100;
		int staminaLevel = PlayerFunctions.GetPlayerStamina();
		int MaxstaminaLevel = 100;
		int temperatureLevel = PlayerFunctions.GetPlayerTemperature();
		int MaxtemperatureLevel = 100;
		int radiationLevel = PlayerFunctions.GetPlayerRadiation();
		int MaxradiationLevel = 100;
		
		float temperatureFloat = (float)temperatureLevel/(float)MaxtemperatureLevel;
		Transform temperatureProgressBar = GameObject.Find("ProgressBarPlayerStatTemperature").transform;
		// The label prints the raw temperature, so it can read above 100%. Only the bar width is
		// capped below.
		GameObject.Find("PlayerStatTextTemperature").GetComponent<GUIText>().text = Languages.instance.Translate("Temperature") + ": " + temperatureLevel.ToString() + "%";

		//clamp percentage display to 100 in display mode, but keep internal calculation past 100 for overheating purposes later on
		if(temperatureLevel > MaxtemperatureLevel){
			// For example, a temperature of 130 draws the main bar at exactly full length instead
			// of 1.3 times it.
			temperatureProgressBar.transform.localScale = new Vector3(1f*ProgressBarFullLength , 0.03755573f,0.01508291f);
		}
		else{
			temperatureProgressBar.transform.localScale = new Vector3(temperatureFloat*ProgressBarFullLength , 0.03755573f,0.01508291f);
		}


		// The overheat bar shows only the part above 100; at 100 or below it is empty.
		if(temperatureLevel > MaxtemperatureLevel){
			// With a temperature of 130 this gives (130 − 100) / 100 = 0.3, so the overheat bar is
			// 0.3 × .0101311 ≈ .0030393 wide.
			float overheatTemperature = ((float)temperatureLevel - MaxtemperatureLevel)/MaxtemperatureLevel;
			Transform temperatureOverheatProgressBar = GameObject.Find("ProgressBarPlayerStatOverheat").transform;
			temperatureOverheatProgressBar.transform.localScale = new Vector3(overheatTemperature*ProgressBarFullLength , 0.03755573f,0.01508291f);
		}
		else{
			// The overheat bar is explicitly set to zero width so that a bar grown during an
			// earlier overheat does not stay visible.
			GameObject.Find("ProgressBarPlayerStatOverheat").transform.localScale = new Vector3(0f , 0.03755573f,0.01508291f);
		}

		// For example, health 75 gives 0.75 and an X scale of about .0075983. Unlike temperature,
		// this bar and the ones below are not capped, so a value above 100 draws past full length.
		float healthFloat = (float)healthLevel/(float)MaxhealthLevel;
		Transform healthProgressBar = GameObject.Find("ProgressBarPlayerStatHealth").transform;
		GameObject.Find("PlayerStatTextHealth").GetComponent<GUIText>().text = Languages.instance.Translate("Health") + ": " + healthLevel.ToString() + "%";
		healthProgressBar.transform.localScale = new Vector3(healthFloat*ProgressBarFullLength , 0.03755573f,0.01508291f);
		
		float hungerFloat = (float)hungerLevel/(float)MaxhungerLevel;
		Transform hungerProgressBar = GameObject.Find("ProgressBarPlayerStatHunger").transform;
		GameObject.Find("PlayerStatTextHunger").GetComponent<GUIText>().text = Languages.instance.Translate("Hunger") + ": " + hungerLevel.ToString() + "%";
		hungerProgressBar.transform.localScale = new Vector3(hungerFloat*ProgressBarFullLength , 0.03755573f,0.01508291f);
		
		float thirstFloat = (float)thirstLevel/(float)MaxthirstLevel;
		Transform thirstProgressBar = GameObject.Find("ProgressBarPlayerStatThirst").transform;
		GameObject.Find("PlayerStatTextThirst").GetComponent<GUIText>().text = Languages.instance.Translate("Thirst") + ": " + thirstLevel.ToString() + "%";
		thirstProgressBar.transform.localScale = new Vector3(thirstFloat*ProgressBarFullLength , 0.03755573f,0.01508291f);
		
		float staminaFloat = (float)staminaLevel/(float)MaxstaminaLevel;
		Transform staminaProgressBar = GameObject.Find("ProgressBarPlayerStatStamina").transform;
		GameObject.Find("PlayerStatTextStamina").GetComponent<GUIText>().text = Languages.instance.Translate("Stamina") + ": " + staminaLevel.ToString() + "%";
		staminaProgressBar.transform.localScale = new Vector3(staminaFloat*ProgressBarFullLength , 0.03755573f,0.01508291f);

		float radiationFloat = (float)radiationLevel/(float)MaxradiationLevel;
		Transform radiationProgressBar = GameObject.Find("ProgressBarPlayerStatRadiation").transform;
		GameObject.Find("PlayerStatTextRadiation").GetComponent<GUIText>().text = Languages.instance.Translate("Radiation") + ": " + radiationLevel.ToString() + "%";
		radiationProgressBar.transform.localScale = new Vector3(radiationFloat*ProgressBarFullLength , 0.03755573f,0.01508291f);

	}

	/// <summary>
	/// Returns when the level panel is absent. Otherwise it updates one bar and one label per skill
	/// name returned by GetPlayerLevelNames.
	/// </summary>
	public static void UpdatePlayerLevelProgressBars(){
		if( GameObject.Find("PlayerLevelUI") == null ){
			return;
		}

		// Each skill name is combined into object names such as "ProgressBarPlayerStat" + name +
		// "Level", so the scene needs a matching bar and text object for every name.
		for( int i = 0; i < PlayerLevelFunctions.GetPlayerLevelNames().Length; i++ ){
			int curLevel = PlayerLevelFunctions.GetPlayerLevel( PlayerLevelFunctions.GetPlayerLevelNames()[i] );
			// A stored level below 1 is treated as 1 and written back under the name + "Level"
			// key, so the calls below that read the level again see 1.
			if( curLevel < 1 ){
				curLevel = 1;
				GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, PlayerLevelFunctions.GetPlayerLevelNames()[i] + "Level", 1);
			}
			int curXP = PlayerLevelFunctions.GetPlayerExperience( PlayerLevelFunctions.GetPlayerLevelNames()[i] );
			// The bar shows progress within the current level. Levels are read back from storage
			// after the write above.
			int curXPAfterSubtraction = curXP - PlayerLevelFunctions.GetExperienceAtLevel( PlayerLevelFunctions.GetPlayerLevel(PlayerLevelFunctions.GetPlayerLevelNames()[i]) );
			// The width of the current level band. For example, if level 3 starts at 200 XP and
			// level 4 at 350, then curXP 260 gives 60 / 150 = 0.4 of the bar.
			int maxXPAfterSubtraction = PlayerLevelFunctions.GetExperienceAtLevel( PlayerLevelFunctions.GetPlayerLevel(PlayerLevelFunctions.GetPlayerLevelNames()[i])+1 ) - PlayerLevelFunctions.GetExperienceAtLevel( PlayerLevelFunctions.GetPlayerLevel(PlayerLevelFunctions.GetPlayerLevelNames()[i]) );
			float xpFloat = (float)curXPAfterSubtraction/(float)maxXPAfterSubtraction;
			Transform levelProgressBar = GameObject.Find("ProgressBarPlayerStat" + PlayerLevelFunctions.GetPlayerLevelNames()[i] + "Level").transform;
			// This label shows the level number itself, not a percentage.
			GameObject.Find("PlayerStatText" + PlayerLevelFunctions.GetPlayerLevelNames()[i] + "Level").GetComponent<GUIText>().text = Languages.instance.Translate(PlayerLevelFunctions.GetPlayerLevelNames()[i]) + ": " + curLevel.ToString();
			levelProgressBar.transform.localScale = new Vector3(xpFloat*ProgressBarFullLength , 0.03755573f,0.01508291f);
		}
	}

	/// <summary>
	/// Shows a "+amount" popup beside a skill, for example "+25 x 2" for amount 25 when isDoubleExp
	/// is true, then lets it fade.
	/// </summary>
	public static void DoEarnedExpTextEffect(string skill, int amount, bool isDoubleExp)
	{
		string multiplierMessage = string.Empty;
		if(isDoubleExp){
			multiplierMessage = " x 2";
		}

		GameObject AddedEXPText = GameObject.Find("PlayerStatText" + skill + "AddedExp");
		// The text is overwritten on every call, so gains arriving in quick succession show only
		// the latest amount rather than a sum.
		AddedEXPText.GetComponent<GUIText>().text = "+" + amount.ToString() + multiplierMessage;

		// make text fully visible again 
		AddedEXPText.GetComponentInChildren<GUIText>().GetComponent<GUIText>().color = new Color (
			AddedEXPText.GetComponentInChildren<GUIText>().GetComponent<GUIText>().color.r,
			AddedEXPText.GetComponentInChildren<GUIText>().GetComponent<GUIText>().color.g,
			AddedEXPText.GetComponentInChildren<GUIText>().GetComponent<GUIText>().color.b, 
			1f);
		
		// The alpha is reset to 1 before StartDie, so each new gain restarts the fade from fully
		// visible even if an earlier fade was midway.
		AddedEXPText.GetComponent<FadeTextLine>().StartDie();
	}

	/// <summary>
	/// Instantiates a fresh overlay on every call without reusing an existing one.
	/// MobAttack.DoAttack calls this for every attack on a Player-tagged target, before armor or
	/// the defense brew decide whether damage lands.
	/// </summary>
	public static void ShowBloodOverlay()
	{
		GameObject NewOverlay = (GameObject)Instantiate(Resources.Load("Prefabs/UI/BloodHitOverlay", typeof(GameObject)));
		// The overlay is placed at (.5, .5, 0); only X and Y are given non-zero values.
		NewOverlay.transform.position = new Vector3(.5f, .5f, 0);
	}

}
