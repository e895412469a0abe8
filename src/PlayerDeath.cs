using UnityEngine;

public class PlayerDeath : MonoBehaviour 
{
	public void DoDeath()
	{
		// Both controllers are disabled before the Death trigger is set, so movement input cannot
		// move the dying body. The last line throws if PlayerHitCollider is already inactive.
		GetComponent<CharacterController>().enabled = false;
		GetComponent<CharController>().enabled = false;
		GetComponent<Animator>().SetTrigger("Death");
		GameObject.Find("PlayerHitCollider").SetActive(false);
	}

}
