/*
 * Handles the player using a horse. Feeding it the selected item tames or sates it, and using any
 * other item mounts it once it is tamed. TamingValue on the sibling HorseStatController is the
 * shared state: above zero means tamed. It is raised here by feeding and lowered over time by
 * HorseStatController. Each feed uses up one of the selected item, refreshes the inventory UI and
 * shows the taming progress bar.
 */
using UnityEngine;

public class HorseInteraction : MonoBehaviour {

    HorseStatController myHorseController;

    // Use this for initialization
    void Start ()
    {
        myHorseController = GetComponent<HorseStatController>();
        
        // A horse spawned with a saved positive TamingValue starts tame, so roaming is switched
        // off and movement stopped.
        if(myHorseController.TamingValue > 0)
        {
            GetComponent<MobBrain>().DoesRoam = false;
            GetComponent<MobRoam>().StopAllMovement();
        }
    }
	
	void ActivateObject()
    {
        if(InventoryItemFunctions.GetSelectedConstantInventoryItem().IsFeedableToAnimals)
        {
            // Untamed horse: Random.Range with ints excludes the upper bound and yields 0 to 4, so
            // each feed tames with a one-in-five chance.
            if(myHorseController.TamingValue < 1)
            {
                if(Random.Range(0,5) == 0)
                {
                    ChatFunctions.AddChatMessage("game", "Successfully tamed this animal.");
                    ChatFunctions.AddChatMessage("game", "Continue to feed this animal or it will go wild again.");

                    // Taming starts from the food's HungerHealAmount; for example, from 0 with an
                    // item healing 30, TamingValue becomes 30.
                    myHorseController.TamingValue += InventoryItemFunctions.GetSelectedConstantInventoryItem().HungerHealAmount;
                    GetComponent<MobBrain>().DoesRoam = false;
                    GetComponent<MobRoam>().StopAllMovement();
                    GetComponent<MobAnimator>().DoAnimation(MobBrain.MobStates.Idle);

                    GameObject.Find("HorseTamingProgress").GetComponent<HorseDisplayBar>().ShowDisplayTemp(myHorseController.TamingValue);

                }
                else
                {
                    ChatFunctions.AddChatMessage("game", "You give this horse " + InventoryItemFunctions.GetSelectedConstantInventoryItem().ItemName);
                    ChatFunctions.AddChatMessage("game", "This horse feels more relaxed.");

                    // A failed attempt still uses up the item below and shows the bar at zero.
                    GameObject.Find("HorseTamingProgress").GetComponent<HorseDisplayBar>().ShowDisplayTemp(0);
                }
            }
            else
            {
                // Already tame: the food tops up TamingValue, clamped at 100; for example, 90 plus
                // 25 gives 100.
                int finalFeedAmount = myHorseController.TamingValue + InventoryItemFunctions.GetSelectedConstantInventoryItem().HungerHealAmount;
                if(finalFeedAmount > 100)
                    finalFeedAmount = 100;
                
                myHorseController.TamingValue = finalFeedAmount;
                ChatFunctions.AddChatMessage("game", "You feed the horse " + InventoryItemFunctions.GetSelectedConstantInventoryItem().ItemName +".");

                GameObject.Find("HorseTamingProgress").GetComponent<HorseDisplayBar>().ShowDisplayTemp(myHorseController.TamingValue);
            }

            InventoryItemFunctions.UseItem(InventoryItemFunctions.GetSelectedConstantInventoryCellNum(), 1);
            UIFunctions.RefreshConstantInventory();
        }
        else
        {
            // A non-feedable item mounts the horse, but only if it is tamed.
            if(myHorseController.TamingValue > 0)
            {
                GetComponent<HorseRideInteract>().TryGetOnHorse();
            }
            else
            {
                ChatFunctions.AddChatMessage("game", "You need to tame this horse before riding.");
            }
        }
    }
}
