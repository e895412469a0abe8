using UnityEngine;

/// <summary>
/// Marks an object the player can select and use. ItemName is the inventory item it stands for.
/// Activate hands the interaction to the object's own handler: a boat, the anvil and brewing
/// cauldron windows, sleep in a bed, a bowl filled at the water, or any component with an
/// ActivateObject method (loot, horse, chest, fire, forge).
/// </summary>
public class InworldItem : MonoBehaviour {

	public string ItemName;

	private bool isHighlighted;
	private Color normalColor;

	public void ActivateHighlighted(){
		if(isHighlighted){
			return;
		}
		isHighlighted = true;
		Renderer myRenderer = GetComponentInChildren<Renderer>();
		if(myRenderer != null){
			normalColor = myRenderer.material.color;
			myRenderer.material.color = new Color(1f, 0.85f, 0.4f, normalColor.a);
		}
	}

	public void DeactivateHighlighted(){
		if(!isHighlighted){
			return;
		}
		isHighlighted = false;
		Renderer myRenderer = GetComponentInChildren<Renderer>();
		if(myRenderer != null){
			myRenderer.material.color = normalColor;
		}
	}

	public void Activate(){
		BoatControllerInteract boat = GetComponent<BoatControllerInteract>();
		if(boat != null){
			if(boat.CurrentlyInBoat){
				boat.TryGetOutBoat();
			}else{
				boat.TryGetInBoat();
			}
		}else if(ItemName == "Anvil"){
			// Smithing needs a hammer in hand, as the paddle does for the boat.
			if(!InventoryItemFunctions.GetSelectedConstantInventoryItem().ItemName.EndsWith("hammer")){
				ChatFunctions.AddChatMessage("game", Languages.instance.Translate("You must be wearing a hammer to use this") + ".");
				return;
			}
			GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel("Inventory", "Smithing", string.Empty, string.Empty);
		}else if(ItemName == "Brewing cauldron"){
			GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel("Inventory", "Brewing", string.Empty, string.Empty);
		}else if(ItemName == "Cloth bed" || ItemName == "Sleeping bear fur" || ItemName == "Sleeping wolf skin"){
			// Hours strictly between 7 and 19 are day, as Player reads the sky.
			float currentTime = GameObject.Find("Sky Dome").GetComponent<TOD_Sky>().Cycle.Hour;
			if(currentTime > 7 && currentTime < 19){
				ChatFunctions.AddChatMessage("game", Languages.instance.Translate("You can only sleep at night time") + ".");
				return;
			}
			ChatFunctions.AddChatMessage("game", Languages.instance.Translate("You fall asleep") + ".");
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "PlayerSleptPosX", transform.position.x);
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "PlayerSleptPosY", transform.position.y);
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "PlayerSleptPosZ", transform.position.z);
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CurrentLoadingLevel", Application.loadedLevelName);
			// The fader fades to black, sets the sky to morning, saves and reopens the level.
			Instantiate(Resources.Load("ScreenFade"));
		}else if(tag == "Water"){
			Inventory_Item heldItem = InventoryItemFunctions.GetSelectedConstantInventoryItem();
			if(heldItem.ItemName == "Steel bowl"){
				InventoryItemFunctions.ChangeItemToNewFromCellNum(InventoryItemFunctions.GetSelectedConstantInventoryCellNum(), new Inventory_SteelBowlWater());
				ChatFunctions.AddChatMessage("game", Languages.instance.Translate("You collected water") + ".");
			}else if(heldItem.ItemName == "Steel bowl of water"){
				ChatFunctions.AddChatMessage("game", Languages.instance.Translate("This is already full") + ".");
			}else{
				ChatFunctions.AddChatMessage("game", Languages.instance.Translate("You must be wearing a bucket to use this") + ".");
			}
		}else{
			gameObject.SendMessage("ActivateObject", null, SendMessageOptions.DontRequireReceiver);
		}
	}
}
