/*
 * Applies a consumed brew's effect, chosen by exact match on the item's name; a name with no match
 * does nothing. Some branches save values to GameMemory under the current game id, and others
 * change live components on the player or on "_Controllers". Timed effects store an end time of
 * Time.time plus a fixed number of seconds.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

public class BrewsController : MonoBehaviour
{
	
    public static void DoBrewEffect(Inventory_Item _brewType)
    {
        if (_brewType.ItemName == "Energy brew")
        {
			// HungerHealAmount doubles as the stamina amount here, and the progress bars are
			// refreshed afterwards.
			PlayerFunctions.AddPlayerStamina(_brewType.HungerHealAmount);
			UIFunctions.UpdatePlayerProgressBars();
        }
        else if (_brewType.ItemName == "Temperature resist brew")
        {
            // If Time.time is 50, the effect ends at 650; the end time is both saved and passed to
            // the player.
            float TimeToEnd = Time.time + 600;
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"TemperatureResistTimeEnd",TimeToEnd);
			PlayerFunctions.SetTemperatureResistTime(TimeToEnd);
        }
        else if (_brewType.ItemName == "Memory brew")
        {
			// The flag of 1, the position and the loaded level index together mark where the
			// player respawns.
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"OverrideSpawnLocation",1);
			Vector3 p = GameObject.FindWithTag("Player").transform.position;
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"OverridedSpawnPosX",p.x);
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"OverridedSpawnPosY",p.y);
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"OverridedSpawnPosZ",p.z);
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"OverridedSpawnScene",Application.loadedLevel);
			ChatFunctions.AddChatMessage("game", "You will now respawn here on death.");
			
        }
        else if (_brewType.ItemName == "Speed brew")
        {
            //Edit the Char Controllers script
            float TimeToEnd = Time.time + 180;
            // The effect lasts 180 seconds, with walk and run speeds raised to 6 and 9.
            GameObject.FindWithTag("Player").GetComponent<CharController>().TimeToFinishFastMovement = TimeToEnd;
            GameObject.FindWithTag("Player").GetComponent<CharController>().WalkForwardSpeed = 6;
            GameObject.FindWithTag("Player").GetComponent<CharController>().RunForwardSpeed = 9;
        }
        else if (_brewType.ItemName == "Strength brew")
        {
            //Edit the _WeaponController script
            float TimeToEnd = Time.time + 600;
            //Dmg for everything. Set the time when you want it to end, 600 is 10 minutes. Current time plus 600 seconds is the time to end.
            GameObject.Find("_Controllers").GetComponent<WeaponController>().TimeToEndBonusDamage = TimeToEnd;
            //Multiplies everything by that number, its 1 normal. 2 would be double the damage, 3 triple.
            GameObject.Find("_Controllers").GetComponent<WeaponController>().EnemyDamageMultiplier = 2;
        }
        else if (_brewType.ItemName == "Defense brew")
        {
            // The effect lasts only 60 seconds and is only saved to GameMemory.
            float TimeToEnd = Time.time + 60;
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"DefenseIncreaseTimeEnd",TimeToEnd);
        }
        else if (_brewType.ItemName == "Radiation brew")
        {
			// HungerHealAmount doubles as the radiation amount.
			PlayerFunctions.AddPlayerRadiation(_brewType.HungerHealAmount);
			UIFunctions.UpdatePlayerProgressBars();
        }
    }
}
