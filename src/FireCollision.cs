/*
 * Sets the player on fire when it enters the trigger, at most once every two seconds for this
 * object.
 */
using UnityEngine;

public class FireCollision : MonoBehaviour
{
	private float lastTime;
	
	void OnTriggerEnter(Collider _collider){
		if(Time.time > lastTime){
			
			if(_collider.tag == "Player"){
				_collider.GetComponent<PlayerFire>().SetOnFire();
				
				lastTime = Time.time + 2.0f;
			}
			
			
		}
	}
}
