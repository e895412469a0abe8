// Attach this script as a parent object of the meshes that make up your building. Combine mesh optimization should be disabled.
using UnityEngine;

public class BuildingDamageObject : MonoBehaviour {
    
    private float buildingHealth = 100.0f;
    private float nextHealTime;
    
    void Start () {
        
	}
	
	/// <summary>
	/// nextHealTime 0 means no heal is pending; any hit sets it again.
	/// </summary>
	void Update () {
        // Next damage point needs to be checked and if its ok, set back to 100.     
        if (buildingHealth < 100 && nextHealTime < Time.time && nextHealTime != 0)
        {
            buildingHealth = 100;
            nextHealTime = 0;
        }
	}

    // This is the function that gets called by objects interacting with this one, see Detector.cs for the message types
    public void UseObject()
    {
        // 5 Hits to destroy? Eh.. Seems kinda fair. atm, each hit does 20 damage to 100 health.
        buildingHealth -= 20;
        //Time for next damage opportunity. 20 seconds.
        nextHealTime = Time.time + 20;
        if (buildingHealth < 1)
        {           
            // Only deployed objects with DeploySaving give two logs and drop their saved record.
            // Other objects are just destroyed.
            if (gameObject.GetComponent<DeploySaving>() != null)
            {
                Inventory_Item reward = new Inventory_WoodLogs();
                reward.ItemAmount = 2;
                
                // A non-null result is taken as the item having fit in the inventory.
                if (InventoryItemFunctions.AddItemToInventory(reward) != null)
                {
                    ChatFunctions.AddChatMessage("game", (Languages.instance.Translate("You got") + " " + reward.ItemAmount + " " + reward.ItemName));
                }
                else
                {
                    ChatFunctions.AddChatMessage("game", (Languages.instance.Translate("You didn't have enough room for this") + "."));
                }
                
                gameObject.GetComponent<DeploySaving>().KillDeploy();
            }
            Destroy(gameObject);
        }
    }

    
}
