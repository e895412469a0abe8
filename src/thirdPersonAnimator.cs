using UnityEngine;

/// <summary>
/// Holds the player's Animator. CharacterControllerScript sets its "Speed", "Running" and
/// "Strafing" floats and its speed every frame.
/// </summary>
public class thirdPersonAnimator : MonoBehaviour {
	
	public static thirdPersonAnimator instance;
	public Animator animator;
	
	void Awake () {
		instance = this;
		
		if(animator == null){
			animator = GetComponent<Animator>();
		}
	}
	
	public void DetermineCurrentMoveDirection () {
	}
}
