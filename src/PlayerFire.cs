/*
 * Sets the player burning for 5 s after contact with fire, showing the male or female flame object
 * and the blood overlay. Until the burn expires, it deals 10 damage through
 * PlayerFunctions.HitPlayer about once a second.
 */
using UnityEngine;

public class PlayerFire : MonoBehaviour {
	public bool isOnFire;
	private float damageAmount = -10;
	private float setOnFireForSecs = 5;
	private float durationBetweenDamage = 1;
	private float timeStopFire;
	private float nextDamageTime;
	private bool waitingForNewDamage;
	
	public bool isMale = false;
	
	public GameObject FireObjectM;
	public GameObject FireObjectF;
	

	// Use this for initialization
	void Start () 
	{
		StopFire();
		
		waitingForNewDamage = true;
	}
	
	public void SetOnFire(){
		// A second contact while burning is ignored, so it neither extends the 5 s nor restarts
		// the damage timer.
		if(!waitingForNewDamage || isOnFire){
			return;
		}
		isOnFire = true;
		timeStopFire = Time.time + setOnFireForSecs;
		nextDamageTime = Time.time + durationBetweenDamage;
		
		UIFunctions.ShowBloodOverlay();
		
		if(isMale){
			FireObjectM.SetActive(true);
		}else{
			FireObjectF.SetActive(true);
		}
	}
	public void StopFire(){
		isOnFire = false;
		
		if(isMale){
			FireObjectM.SetActive(false);
		}else{
			FireObjectF.SetActive(false);
		}
	}

	
	// Update is called once per frame
	void Update () 
	{
		if(nextDamageTime < Time.time && isOnFire){
			// DO THE DAMAGE
			PlayerFunctions.HitPlayer((int)damageAmount);
			nextDamageTime = Time.time + durationBetweenDamage;
		}
		if(timeStopFire < Time.time && isOnFire){
			// Parks the stop time far ahead so this branch runs once per burn.
			timeStopFire = 100000;
			waitingForNewDamage = true;
			StopFire();
		}
	}
}
