/*
 * Puts out a burning player on trigger entry. Any collider that enters starts the two-second
 * cooldown, whether or not it is the player.
 */
using UnityEngine;

public class WaterCollision : MonoBehaviour
{
	
	private float lastTime;
	
	void OnTriggerEnter(Collider _collider){
		
		if(Time.time > lastTime){
			// Put out burning
			if(_collider.tag == "Player"){ 
				if(_collider.GetComponent<PlayerFire>() != null){
					_collider.GetComponent<PlayerFire>().StopFire();
				}
			}
			lastTime = Time.time + 2.0f;
		}
		
	}
	
}
