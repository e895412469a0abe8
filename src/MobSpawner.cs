/*
 * Keeps one mob at this spawner: it loads a random prefab named in MobsToSpawnName from Resources,
 * parents it here and fills its MobLoot from LootsToDrop. With AutoSpawn on, FixedUpdate tries to
 * spawn every 20 seconds while the player is within 350 units. Between those checks it spawns
 * again once the respawn time set by SetNextMobToSpawn has passed.
 */
using UnityEngine;
using System.Collections.Generic;

public class MobSpawner : MonoBehaviour
{

	private Transform playerTransform;
	private Transform myTransform;
	public string[] MobsToSpawnName;
	public GameObject currentSpawnedMob;
	public float RespawnTime = 120;
	private float nextSpawnTime;
	private float nextSpawnCheckTime;
	public List<string> LootsToDrop = new List<string> ();
	public bool AutoSpawn = true;
	
	public bool DropRandomLoot;

	void Start ()
	{
		myTransform = transform;
	}

	void FixedUpdate ()
	{
		
		// Resetting the check time while no player is found keeps the distance check from running,
		// and it runs on the first step after a player appears.
		if (playerTransform == null) {
			if (GameObject.FindWithTag ("Player") != null) {
				playerTransform = GameObject.FindWithTag ("Player").transform;
			}
			if (AutoSpawn) {
				nextSpawnCheckTime = Time.time;
			}
		}
		
		if (AutoSpawn) {

			
			if (nextSpawnCheckTime < Time.time) {
				
				if (Vector3.Distance (playerTransform.position, myTransform.position) < 350.0f) {
					SpawnMob ();
				}
				nextSpawnCheckTime = Time.time + 20.0f;
			} else {
				if (nextSpawnTime != 0) {
					if (nextSpawnTime < Time.time) {
						nextSpawnTime = 0;
						currentSpawnedMob = null;
						SpawnMob ();
					}
				}
			}
		}
	}

	void CheckToSpawnMob ()
	{
	}

	GameObject SpawnMob ()
	{
		// Only one mob exists at a time: a non-null currentSpawnedMob returns null without
		// spawning.
		if (currentSpawnedMob != null) {
			return null;
		}

		
		nextSpawnTime = 0;

		if (myTransform == null) {
			myTransform = transform;
		}

		// The integer Random.Range excludes its upper bound, so every name in the array can be
		// chosen.
		currentSpawnedMob = (GameObject)Instantiate (Resources.Load ("Prefabs/SpawnableMobs/Spawnable_" + MobsToSpawnName [Random.Range (0, MobsToSpawnName.Length)], typeof(GameObject)), myTransform.position, Quaternion.identity);
		currentSpawnedMob.transform.eulerAngles = new Vector3 (0, Random.Range (1, 360), 0);
		currentSpawnedMob.transform.parent = myTransform;
		MobLoot _mobLoot = currentSpawnedMob.GetComponent<MobLoot> ();
		
		foreach (string _loot in LootsToDrop) {
			
			if (DropRandomLoot) {
				
				string[] stringSplit = _loot.Split(";"[0]);
				// Random loot entries read "item;amount;dropPercent"; such loot can be taken with any tool.
				int _dropRate = int.Parse(stringSplit[2]);
				string randomItemAndAmount = stringSplit[0] + ";" + stringSplit[1] + ";ANY";
				
				// Random.Range(0,100) yields 0 to 99, so a drop percent of 25 adds the entry in
				// about 25 of 100 spawns.
				if(Random.Range(0,100) < _dropRate){
					_mobLoot.ItemsAndAmounts.Add(randomItemAndAmount);
				}
			
				
			} else {
				
				// Fixed loot keeps the item, amount and tool fields and drops any fields after
				// them.
				string[] splitString = _loot.Split (";" [0]);
				string idsAndAmounts = splitString [0] + ";" + splitString [1] + ";" + splitString [2];
				_mobLoot.ItemsAndAmounts.Add (idsAndAmounts);
				
			}
		}
		return currentSpawnedMob;
	}
	
	public void SetNextMobToSpawn(){
		nextSpawnTime = Time.time + RespawnTime;
	}
	
	/// <summary>
	/// Clearing the reference lets SpawnMob create a new mob even while the old one still exists.
	/// </summary>
	public GameObject ManualSpawnMob(){
		nextSpawnTime = 0;
		currentSpawnedMob = null;
		return SpawnMob();
	}

}
