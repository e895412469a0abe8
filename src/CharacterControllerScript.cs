using UnityEngine;

/// <summary>
/// Movement input and locomotion animation for the player. Stores itself in a static instance on
/// Awake, so the last one to wake wins.
/// </summary>
public class CharacterControllerScript : MonoBehaviour{
	public static CharacterControllerScript instance;
	
	private Transform _transform;
	
	public float walkingDirecton;
	private bool isStrafing;
	public bool isJumping;
	public bool dontMoveAttacking;
	public Vector3 directionVector;
	
	void Awake(){
		_transform = transform;
		instance = this;
	}

	void Update(){
		// While an attack holds the player in place, no input is read and no animation parameters
		// change, so the last direction stays in effect.
		if( !dontMoveAttacking ){
			GetInput();
		}
	}
	
	void OnControllerColliderHit(ControllerColliderHit hit) {
         if (hit.collider.tag=="fire"){
		 	GetComponent<PlayerFire>().SetOnFire();
         }
     }
	
	void GetInput(){
		// Paused input zeroes the direction but still runs SetupAnims below, so the animator drops
		// to idle instead of freezing mid-stride.
		if( GameController.instance.pausedInput ){
			directionVector = Vector3.zero;
		}else{
			if( Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer ){
				directionVector = new Vector3(CFInput.GetAxis("Horizontal"), 0, CFInput.GetAxis("Vertical"));
			}else{	
				directionVector = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
			}
			
			if (directionVector != Vector3.zero) {
	            // Get the length of the directon vector and then normalize it
	            // Dividing by the length is cheaper than normalizing when we already have the length anyway
	            float directionLength = directionVector.magnitude;
	            directionVector = directionVector / directionLength;
	            
	            // Make sure the length is no bigger than 1
	            directionLength = Mathf.Min(1, directionLength);
	            
	            // Make the input vector more sensitive towards the extremes and less sensitive in the middle
	            // This makes it easier to control slow speeds when using analog sticks
	            directionLength = directionLength * directionLength;
	            
	            // Multiply the normalized direction vector by the modified length
	            directionVector = directionVector * directionLength;
	        }
		}
        SetupAnims(directionVector);
	}
	
	void SetupAnims(Vector3 dirVec){
		// Dead zone on the shaped input. Touch sticks need more than 0.35 on an axis before they
		// count as moving, while keyboard and gamepad need only 0.01.
		float allowMoveAmount = 0.35f;
		if( Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.IPhonePlayer ){
			allowMoveAmount = 0.01f;
		}
		
		// This local hides the public walkingDirecton field, so the field is never updated here.
		float walkingDirecton = 0;
		if (dirVec.z > allowMoveAmount && !GameController.instance.pausedInput){
			walkingDirecton = 1;
			thirdPersonAnimator.instance.animator.SetFloat("Speed", dirVec.z);
			thirdPersonAnimator.instance.animator.SetFloat("Running", 1);
		}
		else if (dirVec.z < -allowMoveAmount){
			walkingDirecton = -1;
			thirdPersonAnimator.instance.animator.SetFloat("Speed", dirVec.z);
			thirdPersonAnimator.instance.animator.SetFloat("Running", 0);
		}else{
			walkingDirecton = 0;
			thirdPersonAnimator.instance.animator.SetFloat("Speed", 0);
		}
		
		if (dirVec.x > allowMoveAmount){
			isStrafing = true;
			// Strafing sets animator.speed only when walking backward (0.8) or standing (1.2).
			// When moving forward, and when not strafing at all, the previous speed is left as it
			// was.
			if(walkingDirecton < 0){
				thirdPersonAnimator.instance.animator.speed = 0.8f;
			}else if(walkingDirecton == 0){
				thirdPersonAnimator.instance.animator.speed = 1.2f;
			}
			thirdPersonAnimator.instance.animator.SetFloat("Running", 1);
			thirdPersonAnimator.instance.animator.SetFloat("Strafing", 1);
		}
		else if (dirVec.x < -allowMoveAmount){
			isStrafing = true;
			if(walkingDirecton < 0){
				thirdPersonAnimator.instance.animator.speed = 0.8f;
			}else if(walkingDirecton == 0){
				thirdPersonAnimator.instance.animator.speed = 1.2f;
			}
			thirdPersonAnimator.instance.animator.SetFloat("Running", 1);
			thirdPersonAnimator.instance.animator.SetFloat("Strafing", -1);
		}else{
			isStrafing = false;
			thirdPersonAnimator.instance.animator.SetFloat("Strafing", 0);
		}
		thirdPersonAnimator.instance.DetermineCurrentMoveDirection();
	}
	
	/// <summary>
	/// Only sets the flag. A second call while isJumping is still true is ignored.
	/// </summary>
	public void PlayerJump(){
		if(isJumping){
			return;
		}
		isJumping = true;
	}
}
