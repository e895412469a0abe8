/*
 * Moves the player between walking on foot and driving this boat, and back. TryGetInBoat only lets
 * the player in when the selected constant inventory item is named "Wooden paddle". It hides the
 * walking player, shows the boat character for the player's gender, and turns on the Player and
 * BoatDrive flags. It also updates the main action button and stores this boat's ID in GameMemory.
 * TryGetOutBoat undoes those steps and writes -1 to the same keys. CurrentlyInBoat guards both
 * methods, so a repeated call in the same state does nothing.
 */
using UnityEngine;

public class BoatControllerInteract : MonoBehaviour
{
    public bool CurrentlyInBoat = false;

	public GameObject MaleBoatChar;
	public GameObject FemaleBoatChar;
	
    public void TryGetInBoat()
    {
        if (!this.CurrentlyInBoat)
        {
            // Stays false for any other equipped item, which routes the player to the chat warning
            // instead of the boat.
            bool canGiveAccess = false;

            Inventory_Item currentEquipped = InventoryItemFunctions.GetSelectedConstantInventoryItem();
            if (currentEquipped.ItemName == "Wooden paddle")
            {
                canGiveAccess = true;
            }

            //desired result
            if (!canGiveAccess)
            {
                ChatFunctions.AddChatMessage("game", Languages.instance.Translate("You must be wearing a paddle to use this") + ".");
            }
            else
            {
                if(GameObject.FindWithTag("Player") != null)
                {
                    GameObject.FindWithTag("Player").GetComponent<CharController>().StopSwim();

                    // The player is deactivated only after StopSwim has been called on its
                    // CharController, so swimming is ended while the component can still run.
                    GameObject.FindWithTag("Player").SetActive(false);
                }
				
				// Any gender string other than "male" falls through to the female boat character;
				// TryGetOutBoat uses the same test, so the same object is hidden again on exit.
				if(PlayerFunctions.GetPlayerGender() == "male")
				{
					this.MaleBoatChar.SetActive(true);
				} else
				{
					this.FemaleBoatChar.SetActive(true);
				}
				
                //reset camera target
                Camera.main.GetComponent<OrbitCamera>().SetTarget(null);

                //set boat driving to active
                GameObject.Find("_PlayerManager").GetComponent<Player>().IsBoating = true;

                //rename so that chracontroller stops
                this.transform.name = "ACTIVE_BOAT";

                //start boat script
                this.GetComponent<BoatDrive>().IsDrivingBoat = true;

                //change interact text
                GameObject newMainActionButton = GameObject.Find("MainActionButton");
                // Exit renames this child to the same name, so only the translated label text
                // tells the two states apart.
                newMainActionButton.transform.GetChild(0).name = "ActionButtonImage_Interact";
                newMainActionButton.GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Get out");

                this.GetComponent<InworldItem>().DeactivateHighlighted();

                this.GetComponent<BoatDrive>().SetEnableUserInput(true);
                // The walking player was deactivated above, and FindWithTag returns only active
                // objects, so this gets the Player-tagged object that is active at this point.
                this.GetComponent<BoatDrive>().anim = GameObject.FindWithTag("Player").GetComponent<Animator>();

                this.CurrentlyInBoat = true;
                // Both keys hold this boat's DeploySaving ID while boating; TryGetOutBoat sets
                // them to -1, so -1 means no boat is in use.
                GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "IsInBoat", this.GetComponent<DeploySaving>().myID);
                GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "ActiveBoatID", this.GetComponent<DeploySaving>().myID);
            }
        }
    }

    //called by interact button
    public void TryGetOutBoat()
    {
        if (this.CurrentlyInBoat)
        {
            //set name
            this.transform.name = "Boatx";
            //remove the drive boat script
            this.GetComponent<BoatDrive>().IsDrivingBoat = false;
            //create transform
            Vector3 previousPosition = GameObject.FindWithTag("Player").transform.position + new Vector3(0, 1, 0);
            
            //set bool
            GameObject.Find("_PlayerManager").GetComponent<Player>().IsBoating = false;

			if(PlayerFunctions.GetPlayerGender() == "male")
			{
				this.MaleBoatChar.SetActive(false);
				GameObject.Find("_PlayerManager").GetComponent<Player>().MaleCharacterObject.SetActive(true);
			} else
			{
				this.FemaleBoatChar.SetActive(false);
				GameObject.Find("_PlayerManager").GetComponent<Player>().FemaleCharacterObject.SetActive(true);
			}


			//change interact text
            GameObject newMainActionButton = GameObject.Find("MainActionButton");
            newMainActionButton.transform.GetChild(0).name = "ActionButtonImage_Interact";
            newMainActionButton.GetComponentInChildren<GUIText>().text = Languages.instance.Translate("Interact");

            //reset camera target
            Camera.main.GetComponent<OrbitCamera>().SetTarget(null);

            //teleport player
            GameObject.FindWithTag("Player").transform.position = previousPosition;

            // The animator is re-pointed to the walking character before input is turned off,
            // keeping BoatDrive's reference on an active object.
            this.GetComponent<BoatDrive>().anim = GameObject.FindWithTag("Player").GetComponent<Animator>();
            this.GetComponent<BoatDrive>().SetEnableUserInput(false);

            this.CurrentlyInBoat = false;
            GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "IsInBoat", -1);
            GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "ActiveBoatID", -1);
        }
    }
}
