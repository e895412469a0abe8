/*
 * Reads and writes the player's survival stats in GameMemory under the current game ID, one key
 * per stat. Each Add method reads the stored value, adds a signed delta, clamps the sum and writes
 * it back, so repeated calls accumulate. A health result below 1 starts the death sequence.
 * HitPlayer ties these together: it adds the damage to health, wears down degradable equipped
 * items and refreshes the UI bars. The resist-time setters instead pass values to the Player
 * component on the _PlayerManager object.
 */
using UnityEngine;

public class PlayerFunctions : MonoBehaviour {

	/// <summary>
	/// Reads Unity PlayerPrefs directly rather than GameMemory, with a space between the key and
	/// the game ID. PlayerDeath and HitPlayer treat any value other than "male", empty included, as
	/// female.
	/// </summary>
	public static string GetPlayerGender () {
		return PlayerPrefs.GetString ("CurrentGender " + CurrentGame.instance.CURRENT_GAME_ID);
	}

	/***************************************
			HEALTH
	***************************************/
	public static int GetPlayerHealth () {
		return GameMemory.GetInt (CurrentGame.instance.CURRENT_GAME_ID, "PlayerHealthAmount");
	}

	/// <summary>
	/// Stores the value as given, with no clamping and no death check, and returns it unchanged.
	/// </summary>
	public static int SetPlayerHealth (int _amt) {
		GameMemory.Set (CurrentGame.instance.CURRENT_GAME_ID, "PlayerHealthAmount", _amt);
		return _amt;
	}

	/// <summary>
	/// Negative amt is damage, positive is healing; the result is clamped to 0..100.
	/// </summary>
	public static int AddPlayerHealth (int amt) {
		int newAmt = (GameMemory.GetInt (CurrentGame.instance.CURRENT_GAME_ID, "PlayerHealthAmount")) + amt;

		// Any sum below 1 becomes 0. For example, health 30 with amt -45 gives -15, which is
		// stored as 0 and then runs PlayerDeath. Health 90 with amt 25 gives 115, which is stored
		// as 100.
		if (newAmt < 1) {
			newAmt = 0;
		}

		if (newAmt > 100) {
			newAmt = 100;
		}

		GameMemory.Set (CurrentGame.instance.CURRENT_GAME_ID, "PlayerHealthAmount", newAmt);

		// The clamped value is saved before PlayerDeath runs, and the check uses that clamped
		// value. So any call that leaves health at 0, even adding 0 to 0, runs the death sequence
		// again.
		if (newAmt < 1) {
			PlayerDeath ();
		}

		return newAmt;
	}

	/***************************************
				HUNGER
	***************************************/
	public static int GetPlayerHunger () {
		return GameMemory.GetInt (CurrentGame.instance.CURRENT_GAME_ID, "PlayerHungerAmount");
	}

	public static int SetPlayerHunger (int _amt) {
		GameMemory.Set (CurrentGame.instance.CURRENT_GAME_ID, "PlayerHungerAmount", _amt);
		return _amt;
	}

	/// <summary>
	/// Uses the same 0..100 clamp as health but has no death check, and returns the int result
	/// widened to float.
	/// </summary>
	public static float AddPlayerHunger (int amt) {
		int newAmt = (GameMemory.GetInt (CurrentGame.instance.CURRENT_GAME_ID, "PlayerHungerAmount")) + amt;

		if (newAmt < 1) {
			newAmt = 0;
		} else if (newAmt > 100) {
			newAmt = 100;
		}

		GameMemory.Set (CurrentGame.instance.CURRENT_GAME_ID, "PlayerHungerAmount", newAmt);
		return newAmt;
	}

	/// <summary>
	/// Looks up _PlayerManager on every call. That object and its Player component must exist, or
	/// the assignment throws a NullReferenceException.
	/// </summary>
	public static void SetHungerResistTime (float _time) {
		GameObject.Find ("_PlayerManager").GetComponent<Player> ().isResistantToHungerTime = _time;
	}

	/***************************************
				HYDRATION
	***************************************/
	public static int GetPlayerThirst () {
		return GameMemory.GetInt (CurrentGame.instance.CURRENT_GAME_ID, "PlayerThirstAmount");
	}

	public static int SetPlayerThirst (int _amt) {
		GameMemory.Set (CurrentGame.instance.CURRENT_GAME_ID, "PlayerThirstAmount", _amt);
		return _amt;
	}
	
	public static float AddPlayerThirst (int amt) {
		int newAmt = (GameMemory.GetInt (CurrentGame.instance.CURRENT_GAME_ID, "PlayerThirstAmount")) + amt;
		
		if (newAmt < 1) {
			newAmt = 0;
		} else if (newAmt > 100) {
			newAmt = 100;
		}
		
		GameMemory.Set (CurrentGame.instance.CURRENT_GAME_ID, "PlayerThirstAmount", newAmt);
		return newAmt;
	}

	public static void SetThirstResistTime (float _time) {
		GameObject.Find ("_PlayerManager").GetComponent<Player> ().isResistantToThirstTime = _time;
	}

	/***************************************
				STAMINA
	***************************************/
	public static int GetPlayerStamina () {
		return GameMemory.GetInt (CurrentGame.instance.CURRENT_GAME_ID, "PlayerStaminaAmount");
	}

	public static int SetPlayerStamina (int _amt) {
		GameMemory.Set (CurrentGame.instance.CURRENT_GAME_ID, "PlayerStaminaAmount", _amt);
		return _amt;
	}

	public static float AddPlayerStamina (int amt) {
		int newAmt = (GameMemory.GetInt (CurrentGame.instance.CURRENT_GAME_ID, "PlayerStaminaAmount")) + amt;
		
		if (newAmt < 1) {
			newAmt = 0;
		} else if (newAmt > 100) {
			newAmt = 100;
		}
		
		GameMemory.Set (CurrentGame.instance.CURRENT_GAME_ID, "PlayerStaminaAmount", newAmt);
		return newAmt;
	}

	/***************************************
				TEMPERATURE
	***************************************/
	public static int GetPlayerTemperature () {
		return GameMemory.GetInt (CurrentGame.instance.CURRENT_GAME_ID, "PlayerTemperatureAmount");
	}
	
	public static int SetPlayerTemperature (int _amt) {
		GameMemory.Set (CurrentGame.instance.CURRENT_GAME_ID, "PlayerTemperatureAmount", _amt);
		return _amt;
	}
	
	/// <summary>
	/// The clamp window depends on isInHotArea: 0..100 normally and 100..200 in a hot area. For
	/// example, in a hot area a stored 150 with amt -80 gives 70, which is raised to 100. Outside
	/// it, a stored 150 with amt -10 gives 140, which is lowered to 100.
	/// </summary>
	public static float AddPlayerTemperature (int amt, bool isInHotArea = false) {
		int newAmt = (GameMemory.GetInt (CurrentGame.instance.CURRENT_GAME_ID, "PlayerTemperatureAmount")) + amt;
		
		if (newAmt < 1 && isInHotArea == false) {
			newAmt = 0;
		} else if (newAmt > 100 && isInHotArea == false) {
			newAmt = 100;
		} else if (newAmt > 200 && isInHotArea == true) {
			newAmt = 200;
		} else if (newAmt < 100 && isInHotArea == true) {
			newAmt = 100;
		}
		
		GameMemory.Set (CurrentGame.instance.CURRENT_GAME_ID, "PlayerTemperatureAmount", newAmt);
		return newAmt;
	}

	public static void SetTemperatureResistTime (float _time) {
		GameObject.Find ("_PlayerManager").GetComponent<Player> ().isResistantToTemperatureTime = _time;
	}

	/***************************************
				RADIATION
	***************************************/
	public static int GetPlayerRadiation () {
		return GameMemory.GetInt (CurrentGame.instance.CURRENT_GAME_ID, "PlayerRadiationAmount");
	}
	
	public static int SetPlayerRadiation (int _amt) {
		GameMemory.Set (CurrentGame.instance.CURRENT_GAME_ID, "PlayerRadiationAmount", _amt);
		return _amt;
	}
	
	public static float AddPlayerRadiation (int amt) {
		int newAmt = (GameMemory.GetInt (CurrentGame.instance.CURRENT_GAME_ID, "PlayerRadiationAmount")) + amt;
		
		if (newAmt < 1) {
			newAmt = 0;
		} else if (newAmt > 100) {
			newAmt = 100;
		}
		
		GameMemory.Set (CurrentGame.instance.CURRENT_GAME_ID, "PlayerRadiationAmount", newAmt);
		return newAmt;
	}

	/// <summary>
	/// Unlike the other resist setters, this one calls StartRadResistance instead of assigning a
	/// field.
	/// </summary>
	public static void SetRadiationResistTime (float _time) {
		GameObject.Find ("_PlayerManager").GetComponent<Player> ().StartRadResistance (_time);
	}

	/***************************************
			COMBAT / MISC
	***************************************/
	public static void PlayerDeath () {
		// The death sound follows the stored gender. Input is then paused and the Death window
		// panel is opened through the MainMenuManager on _Manager.
		AudioClip playerSound;
		if (GetPlayerGender () == "male") {
			playerSound = Resources.Load ("Sounds/Player/ManDie") as AudioClip;
		} else {
			playerSound = Resources.Load ("Sounds/Player/FemaleDie") as AudioClip;
		}
		
		SoundManager.Instance.PlaySound (playerSound, 0.075f);
		
		GameController.instance.pausedInput = true;
		GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel (string.Empty, string.Empty, "Death", string.Empty);
	}

	public static int HitPlayer (int _dmg) {
		// In creative mode the hit is ignored entirely, with no sound, no health change and no
		// item wear. It returns 100 whatever health is stored.
		if (GameMemory.GetString (CurrentGame.instance.CURRENT_GAME_ID, "CurrentMode") == "creative") {
			return 100;
		}

		AudioClip playerSound;
		if (GetPlayerGender () == "male") {
			playerSound = Resources.Load ("Sounds/Player/ManHurt") as AudioClip;
		} else {
			playerSound = Resources.Load ("Sounds/Player/FemaleHurt") as AudioClip;
		}
		
		SoundManager.Instance.PlaySound (playerSound, 0.075f);

		// _dmg is added as it is, so callers pass a negative value for damage, and worn items take
		// twice that. For example, -10 lowers health by 10 and each degradable worn item by 20. A
		// lethal hit runs PlayerDeath inside AddPlayerHealth before the bars update.
		int newAmt = AddPlayerHealth (_dmg);
		DamageWornItems (_dmg * 2);
		
		UIFunctions.UpdatePlayerProgressBars ();
		UIFunctions.ShowBloodOverlay ();

		return newAmt;
	}

	/// <summary>
	/// Adds the signed amount to the CurrentHealth of each degradable equipped item. Items that
	/// fall below 1 are replaced by Inventory_Empty in the list, and the whole list is then written
	/// back with SetEquipItems.
	/// </summary>
	public static void DamageWornItems (int _dmg) {
		System.Collections.Generic.List <Inventory_Item> currentEquippedItems = InventoryItemFunctions.GetEquipItems ();
		bool anyDegraded = false;
		for (int i = 0; i < currentEquippedItems.Count; i++) {
			if (currentEquippedItems [i].ItemDegradable == true) {
				currentEquippedItems [i].CurrentHealth += _dmg;
				if (currentEquippedItems [i].CurrentHealth < 1) {
					// The name is captured before the slot is overwritten, so the chat message can
					// still use it.
					string degradedItemName = currentEquippedItems [i].ItemName;
					currentEquippedItems [i] = new Inventory_Empty ();
					ChatFunctions.AddChatMessage ("game", degradedItemName + " has degraded.");
					anyDegraded = true;
				}
			}
		}
		InventoryItemFunctions.SetEquipItems (currentEquippedItems);
		// Clothing visuals are refreshed only when a slot was emptied, and ClothesHolder must then
		// exist in the scene.
		if (anyDegraded) {
			GameObject.Find ("ClothesHolder").GetComponent<ClothesHolderHandler> ().RefreshAllVisualClothing ();
		}
	}
}
