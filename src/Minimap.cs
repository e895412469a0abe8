/*
 * Keeps this object 750 units above the Player-tagged object, following its x and z each physics
 * step.
 */
using UnityEngine;

public class Minimap : MonoBehaviour {
		
		private Transform playerTransform;
		private Transform myTransform;
		
		// Use this for initialization
		void Start () {
			myTransform = transform;
		}
		
		void FixedUpdate () {
			
			if(playerTransform == null)
			{
				// Searched once per step until found; following starts the step after.
				GameObject player = GameObject.FindWithTag("Player");
				if(player != null)
				{
					playerTransform = player.transform;
				}
			}
			else
			{
				myTransform.position = new Vector3(playerTransform.position.x,playerTransform.position.y + 750f,playerTransform.position.z);
			}
			
		}
		
}
