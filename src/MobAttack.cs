using UnityEngine;

//This class is the melee script for the mob. 
//It reads 2 values from the MobBrain on the same object:
//MinHitAmount = minimum hit amount mob can do on each successful melee attack
//MaxHitAmount = maximum hit amount mob can do on each successful melee attack
//	any number between MinHitAmount and MaxHitAmount will be picked at random for damage on each hit
public class MobAttack : MonoBehaviour {
	private int MinHitAmount;
	private int MaxHitAmount;

	/// <summary>
	/// The values are copied once at start, so later changes to MobBrain have no effect here.
	/// </summary>
	private void Start () {
		MinHitAmount = gameObject.GetComponent<MobBrain>().MinHitAmount;
		MaxHitAmount = gameObject.GetComponent<MobBrain>().MaxHitAmount;
	}

	/// <summary>
	/// Returns true only when this hit brings the player's health below 1.
	/// </summary>
	public bool DoAttack( Transform _target){
		//make sure here that we don't cast an attack on anything we except from OnCollisionEnter

		if(_target.tag == "Player"){

			// The overlay and DoHit run before armour is checked, so they also play for hits that
			// armour blocks.
			UIFunctions.ShowBloodOverlay();
			gameObject.GetComponent<MobBrain>().DoHit();
			// The int overload excludes its upper bound. With the arguments in this order,
			// MaxHitAmount itself can be rolled, MinHitAmount cannot, and equal values return that
			// value.
			int hitAmount = Random.Range(MaxHitAmount,MinHitAmount);

			// check for armor hit first
			if(GameMemory.GetFloat(CurrentGame.instance.CURRENT_GAME_ID, "DefenseIncreaseTimeEnd") != 0.0f && 
			   GameMemory.GetFloat( CurrentGame.instance.CURRENT_GAME_ID, "DefenseIncreaseTimeEnd" ) > Time.time){
				hitAmount = 0; 	// player has gotten extra defense; reduces all attack to 0 for limited time
			}
			else if(GameMemory.GetFloat(CurrentGame.instance.CURRENT_GAME_ID, "DefenseIncreaseTimeEnd") != 0.0f){
				GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "DefenseIncreaseTimeEnd", 0f);
				ChatFunctions.AddChatMessage("game", "Your defense brew has worn off.");
			}


			// ArmorBonus acts as a percent block chance, since Range(0,100) gives 0 to 99.
			if(Random.Range(0,100) > GameObject.Find("_PlayerManager").GetComponent<Player>().ArmorBonus){
				if( PlayerFunctions.HitPlayer(hitAmount) < 1){
					return true; //player is dead, start death on this mob
				}
				else{
					return false; //player hit, but still alive
				}
			}
			else{
				return false; //player is safe, armor prevented hit
			}
		}
		else{
			return false; //not a player target, miss
		}
	}
}
