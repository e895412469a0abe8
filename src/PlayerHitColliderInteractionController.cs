/*
 * Tracks what the player's trigger collider is touching and makes it the current interaction
 * target. OnTriggerEnter stores the touched object in currentCollidingObject. Interactive tags
 * also set InteractiveItemIsSelected and highlight the item's InworldItem, while enemies and
 * resources are only stored. OnTriggerExit and DeselectInteractiveObject clear the target and
 * refresh the action button, and ActivateObject or TakeObject act on whatever is stored. With
 * AutoAttackSetting "On", entering an enemy's range and then FixedUpdate press the first PC action
 * button at most every 0.5 s, until the enemy leaves or its MobBrain reports dead.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerHitColliderInteractionController : MonoBehaviour {
	
	/// <summary>
	/// Only one target is held at a time. A new enemy, a resource or a different interactive object
	/// replaces it.
	/// </summary>
	public GameObject currentCollidingObject;
	public bool InteractiveItemIsSelected = false;
	private PcController pcControl;
	private float nextFireTime;
	private bool enemyInRange;
	private MobBrain currentMobBrain;

	// Use this for initialization
	void Start () {
		pcControl = GameObject.Find("PcControls").GetComponent<PcController>();
	}
	
	void OnTriggerEnter (Collider other) 
	{	
		if( other.tag == "Player" ){
			return;
		}
		// While boating, entering water changes nothing.
		if(GameObject.Find("_PlayerManager").GetComponent<Player>().IsBoating == true && other.tag == "Water"){
			return;
		}
		
		// These tags are stored without setting InteractiveItemIsSelected.
		// DeselectInteractiveObject therefore does nothing for them, and no highlight is shown.
		if( other.tag == "enemy" || other.tag == "rock" || other.tag == "tree" || other.tag == "cactus" ){
			// An interactive item is selected, another thing has entered our field. Deselect interactive item and refresh button on PC.
			if( InteractiveItemIsSelected && other.gameObject != currentCollidingObject ){	
				DeselectInteractiveObject();
				UIFunctions.DoActionButtonDisplay(null);
			}
			
			currentCollidingObject = other.gameObject;
			
			// The first attack fires on entry once the 0.5 s cooldown has passed; FixedUpdate
			// repeats it while enemyInRange stays true.
			if( other.tag == "enemy" && Time.time > nextFireTime && GameMemory.GetString("","AutoAttackSetting") == "On"){
				// Set the target to enemy target stuff here
				currentMobBrain = other.gameObject.GetComponent<MobBrain>();
				enemyInRange = true;
				nextFireTime = Time.time + 0.5f;
				// A mob that is already dead on entry is dropped at once and not attacked.
				if(currentMobBrain.IsDead == false){
					pcControl.FirstAction.GetComponent<ControlPanelActionButton>().Action();
				}else{
					currentMobBrain = null;
					enemyInRange = false;
				}
			}
			
		}else if(other.tag == "Interactive" || other.tag == "fire" || other.tag == "forge" || other.tag == "Water" || other.tag == "Vehicle"){
			// Deselect existing item, set collission to current item, set active
			if( InteractiveItemIsSelected ){
				// if the item is different, 
				if( other.gameObject != currentCollidingObject ){
					// A different object is deselected first and then becomes the highlighted
					// selection. Re-entering the object already selected changes nothing.
					DeselectInteractiveObject();
					currentCollidingObject = other.gameObject;
					InteractiveItemIsSelected = true;
					UIFunctions.DoActionButtonDisplay(null);
					ActivateInteractiveItemHighlighted();
				}
			}else{
				currentCollidingObject = other.gameObject;
				InteractiveItemIsSelected = true;
				UIFunctions.DoActionButtonDisplay(null);
				ActivateInteractiveItemHighlighted();
			}
		}
	}
	
	void OnTriggerExit(Collider other){	
		
		if( other.tag == "Player" ){
			return;
		}
		// if enemy leaves, stop firing
		if( other.tag == "enemy" ){
			enemyInRange = false;
		}
		
		if( currentCollidingObject ){
			// Objects are matched by reference, not by name, so a different object with the same
			// name leaves the selection as it is.
			if(InteractiveItemIsSelected && other.gameObject == currentCollidingObject)
			{
				// For targets other than water, DeselectInteractiveObject already clears
				// everything, and the null check below then skips. For water, which that method
				// ignores, the lines below do the clearing.
				DeselectInteractiveObject();
				InteractiveItemIsSelected = false;
				if(currentCollidingObject != null && currentCollidingObject.GetComponent<InworldItem>() != null){
					currentCollidingObject.GetComponent<InworldItem>().DeactivateHighlighted();
				}
				//Deselect the item object
				currentCollidingObject = null;
				UIFunctions.DoActionButtonDisplay(InventoryItemFunctions.GetSelectedConstantInventoryItem());
			}
			else if(other.gameObject == currentCollidingObject)
			{
				// Reached when a target stored without selection, such as an enemy or resource,
				// leaves.
				InteractiveItemIsSelected = false;
				if(currentCollidingObject.GetComponent<InworldItem>() != null){
					currentCollidingObject.GetComponent<InworldItem>().DeactivateHighlighted();
				}
				//Deselect the item object
				currentCollidingObject = null;
				UIFunctions.DoActionButtonDisplay(InventoryItemFunctions.GetSelectedConstantInventoryItem());
			}
		}
	}
	
	/// <summary>
	/// Highlighting uses the collider's own InworldItem, or else the one on its root object.
	/// </summary>
	void ActivateInteractiveItemHighlighted(){
		if(currentCollidingObject.GetComponent<InworldItem>() == null){
			currentCollidingObject.transform.root.gameObject.GetComponent<InworldItem>().ActivateHighlighted();								
		}else{					
			currentCollidingObject.GetComponent<InworldItem>().ActivateHighlighted();						
		}
	}
	
	public void DeselectInteractiveObject(){
		// Water is never deselected here; OnTriggerExit handles leaving water. The inventory
		// refresh runs before the target is cleared.
		if( InteractiveItemIsSelected && currentCollidingObject != null && currentCollidingObject.tag != "Water"){	
			// Update the players inventory first, then Deselect the item object
			UIFunctions.RefreshConstantInventory();
			InteractiveItemIsSelected = false;
			if(currentCollidingObject.GetComponent<InworldItem>() != null){
				currentCollidingObject.GetComponent<InworldItem>().DeactivateHighlighted();
			}
			currentCollidingObject = null;
			UIFunctions.DoActionButtonDisplay(InventoryItemFunctions.GetSelectedConstantInventoryItem());
		}
	}
	
	/// <summary>
	/// Like highlighting, activation falls back to the root object's InworldItem. With neither
	/// present, nothing happens.
	/// </summary>
	public void ActivateObject(){
		if( currentCollidingObject != null ){
			if(currentCollidingObject.GetComponent<InworldItem>() == null){
				if(currentCollidingObject.transform.root.gameObject.GetComponent<InworldItem>() != null ){
					currentCollidingObject.transform.root.gameObject.GetComponent<InworldItem>().Activate();
				}
			}else{
				currentCollidingObject.GetComponent<InworldItem>().Activate();
			}
		}
	}
	
	public void TakeObject(){
		if(!InteractiveItemIsSelected || currentCollidingObject == null ){
			return;
		}
		InteractiveItemIsSelected = false;
		// As for highlighting, if the collider is on a child object the root object is taken.
		if(currentCollidingObject.GetComponent<InworldItem>() == null){
			currentCollidingObject = currentCollidingObject.transform.root.gameObject;
		}
		// The item definition is looked up by the InworldItem name before the per-item checks.
		Inventory_Item itemToTake = InventoryItemList.getItemClass(currentCollidingObject.GetComponent<InworldItem>().ItemName);
		GameObject currentActiveTakingObject = null;
		bool validToTake = true;
		
		currentActiveTakingObject = currentCollidingObject;
		if(currentActiveTakingObject != null){
			string currentActiveTakingObjectNameString = currentActiveTakingObject.GetComponent<InworldItem>().ItemName;
			// A chest with stored contents, a busy firepit or forge, or a boat in use cannot be
			// taken, and each case posts a translated chat message.
			if(currentActiveTakingObjectNameString == "Wooden chest")
			{
				// Check for no items in container before taking
				int crateID = currentActiveTakingObject.GetComponent<Item_Crate>().CrateID;
				// The chest's contents are read from storage under "ItemInventory " plus its ID,
				// e.g. "ItemInventory 3" for crate 3.
				List<Inventory_Item> crateInventory = InventoryItemFunctions.ParseInventoryItemsFromString(GameMemory.GetString( CurrentGame.instance.CURRENT_GAME_ID, "ItemInventory "+crateID.ToString()));
				if(InventoryItemFunctions.DoesInventoryContainAnyItems( crateInventory )){
					ChatFunctions.AddChatMessage("game", Languages.instance.Translate("Cannot take this item whilst it is holding items")+".");
					validToTake = false;
				}
			}
			else if(currentActiveTakingObjectNameString == "Firepit")
			{
				if(currentActiveTakingObject.GetComponent<Fire_Cook>().checkIfBusy()){
					ChatFunctions.AddChatMessage("game", Languages.instance.Translate("Cannot destroy this whilst cooking")+".");
					validToTake = false;
				}
			}
			else if(currentActiveTakingObjectNameString == "Forge")
			{
				if(currentActiveTakingObject.GetComponent<Forge_Smelt>().checkIfBusy()){
					ChatFunctions.AddChatMessage("game", Languages.instance.Translate("Cannot take this while being using")+".");
					validToTake = false;
				}
			}else if(currentActiveTakingObjectNameString == "Wooden boat"){
				if( currentActiveTakingObject.GetComponent<BoatControllerInteract>().CurrentlyInBoat ){
					ChatFunctions.AddChatMessage("game", Languages.instance.Translate("Cannot take this while being using")+".");
					validToTake = false;
				}
			}
		}
		// add the object to inventory
		if(validToTake && itemToTake.isTakeable == true && !itemToTake.IsDestroyableInsteadOfTaking && InventoryItemFunctions.AddItemToInventory(itemToTake) != null){
			KillSelectedItem();
		}else if(validToTake && itemToTake.IsDestroyableInsteadOfTaking)
		{
			KillSelectedItem();
		}else if(currentCollidingObject.GetComponent<InworldItem>() != null){
			currentCollidingObject.GetComponent<InworldItem>().DeactivateHighlighted();
		}
	}
	
	/// <summary>
	/// The DeploySaving record is removed before the object is destroyed. The target and selection
	/// are cleared afterwards, so later calls see no target.
	/// </summary>
	void KillSelectedItem(){
		
		if(currentCollidingObject.GetComponent<DeploySaving>() != null){
			currentCollidingObject.GetComponent<DeploySaving>().KillDeploy();
		}
		if(currentCollidingObject.GetComponent<InworldItem>() != null){
			currentCollidingObject.GetComponent<InworldItem>().DeactivateHighlighted();
		}
		UIFunctions.RefreshConstantInventory();
		Destroy(currentCollidingObject);
		currentCollidingObject = null;
		InteractiveItemIsSelected = false;
		UIFunctions.DoActionButtonDisplay(InventoryItemFunctions.GetSelectedConstantInventoryItem());
	}

	void FixedUpdate(){
		
		// While an enemy stays in range, the attack repeats every 0.5 s. A mob found dead clears
		// the target and stops the loop.
		if(Time.time > nextFireTime && enemyInRange && GameMemory.GetString("","AutoAttackSetting") == "On"){
			nextFireTime = Time.time + 0.5f;
			if(currentMobBrain.IsDead == false){
				pcControl.FirstAction.GetComponent<ControlPanelActionButton>().Action();
			}else{
				currentMobBrain = null;
				enemyInRange = false;
			}
		}else if(!enemyInRange){
			// When no enemy is in range, the cooldown resets to 0, so the next enemy that
			// enters can be attacked immediately.
			nextFireTime = 0;
		}
	}
}
