/*
 * Moves a CharacterController-based character each frame. GetInput fills two axis values from
 * keyboard or touch input, or from the override fields when neither input flag is set. DoMovement
 * turns those axes into speed, stamina changes, landing handling and sounds, and DoAnimations
 * passes them to the Animator. Jumping takes two steps: DoJump queues startJumping, and the next
 * grounded DoMovement turns it into upward velocity. StartSwim and StopSwim switch swimming mode,
 * which limits input and swaps footstep sounds for strokes.
 */
using UnityEngine;

public class CharController : MonoBehaviour {

    Transform myTransform;

    /// <summary>
    /// The movement axes shared by GetInput, DoMovement and DoAnimations. DoAnimations may write
    /// 0.25 back into them.
    /// </summary>
    float axisHoriz = 0.0f;
    float axisVert = 0.0f;
    /// <summary>
    /// These become the axes when neither input flag is set. DoMovement also reads them directly
    /// when it picks the forward, back or strafe speed, so a nonzero override affects speed even
    /// for player-driven characters.
    /// </summary>
    public float overrideHoriz = 0.0f;
    public float overrideVert = 0.0f;

	
	public float WalkForwardSpeed = 6.0f;
    public float RunForwardSpeed = 8.0f;
	public float MoveBackSpeed = 6.0f;
	public float StrafeSpeed = 6.0f;

    /// <summary>
    /// Flipping this flag is what turns stamina deduction and the Player resting status on or off
    /// in DoMovement.
    /// </summary>
    private bool isResting = true;
    /// <summary>
    /// Selects RunForwardSpeed over WalkForwardSpeed for forward movement, and the running footstep
    /// interval.
    /// </summary>
    public bool isRunning = true;
	
	public float JumpSpeed = 8.0f;
	public float Gravity = 20.0f;

	
	private Vector3 moveDirection ;
	private CharacterController controller;
    public Animator anim;

    /// <summary>
    /// DoJump sets startJumping and DoMovement consumes it. isJumping stays true until the next
    /// grounded frame. lastJumpTime is the earliest time DoMovement will launch another jump.
    /// </summary>
    private bool startJumping = false;
    private bool isJumping = false;
    private float lastJumpTime = 0.0f;

    /// <summary>
    /// Set once a drop of more than 3 units is detected below an airborne player.
    /// startFallingHeight is the y at that moment and is used for fall damage on landing.
    /// </summary>
    private bool isFalling = false;
    private float startFallingHeight = 0.0f;

    /// <summary>
    /// Keeps the axes at their last values in GetInput. On grounded frames it makes DoMovement
    /// return before gravity, Move and the height clamp run.
    /// </summary>
    public bool dontMoveAttacking = false;

    public bool IsPlayerInput;
    public bool IsHorsePlayerInput;

    public bool IsSwimming;

    //SOUNDS
    public AudioClip JumpSound;
    /// <summary>
    /// DoJump ignores calls until this time, which is set 2 seconds after each jump is queued.
    /// </summary>
    private float lastJumpStartTime = 0f;
    public AudioClip ThudSound;
    public AudioClip[] FootstepSounds;
    /// <summary>
    /// The next Time.time at which a footstep or swim stroke may play.
    /// </summary>
    private float lastFootstepTime = 0f;
    public float TimePerFootstepForwardRunning = 0.3f;
    public float TimePerFootstepForwardWalking = 0.2f;
    public float TimePerFootstepBack = 0.3f;
    public float TimePerFootstepStrafe = 0.3f;
    public float TimePerStrokeSwim = 0.3f;
    public AudioClip SwimSplash;
    public AudioClip SwimStroke1;
    public AudioClip SwimStroke2;
    /// <summary>
    /// Alternates between SwimStroke1 and SwimStroke2 on each stroke.
    /// </summary>
    private bool lastSwimStroke = false;

    /// <summary>
    /// Start of the current 3-second movement window used for Stamina experience. A value of 0
    /// means no window is running.
    /// </summary>
    private float timeStartedMoving = 0f;

    /// <summary>
    /// When nonzero, this is the Time.time at which a speed boost ends. DoMovement then resets walk
    /// speed to 4 and run speed to 6 and clears this field.
    /// </summary>
    public float TimeToFinishFastMovement = 0f;

    void Awake() {

		controller = GetComponent<CharacterController>();
        // Keeps the inspector-assigned Animator when this object has no Animator of its own.
        if (GetComponent<Animator>() != null) {
            anim = GetComponent<Animator>();
        }

		
		myTransform = transform;

        // The player starts in the running animation state with stamina deduction off. Other
        // characters stop detecting collisions on their CharacterController.
        if (IsPlayerInput) {
            anim.SetFloat("Running", 1.0f);

            if (GameObject.Find("_PlayerManager") != null) {
                GameObject.Find("_PlayerManager").GetComponent<Player>().SetDeductingStam(false);
            }
        }
        else {
            GetComponent<CharacterController>().detectCollisions = false;
        }
	}

    /// <summary>
    /// Input is read first so that DoMovement and DoAnimations use this frame's axes. Only
    /// Player-tagged objects have their yaw snapped to the camera.
    /// </summary>
    void Update() {

        GetInput();
        DoMovement();
        DoAnimations();

        if (gameObject.tag == "Player") {
            SnapRotationToCam();
        }
    }

    /// <summary>
    /// Plays the splash at the stored SFX volume. The swimming state itself is not changed here.
    /// </summary>
    public void HitWater() {
        SoundManager.Instance.PlaySound(SwimSplash, GameMemory.GetFloat("", "SFXVolume"));
    }

    /// <summary>
    /// Stamina deduction and the Swimming animator flag are only touched when _PlayerManager
    /// exists.
    /// </summary>
    public void StartSwim() {
        IsSwimming = true;

        if (GameObject.Find("_PlayerManager") != null) {
            GameObject.Find("_PlayerManager").GetComponent<Player>().SetDeductingStam(true);
            anim.SetBool("Swimming", true);
        }
    }

    /// <summary>
    /// Leaves the water in running mode. The Swimming flag is cleared whether or not _PlayerManager
    /// exists.
    /// </summary>
    public void StopSwim() {
        IsSwimming = false;
        anim.SetBool("Swimming", false);
        isRunning = true;

        if (GameObject.Find("_PlayerManager") != null) {
            GameObject.Find("_PlayerManager").GetComponent<Player>().SetDeductingStam(true);
            UIFunctions.DoRunDisplayButton(true);
            anim.SetFloat("Running", 1.0f);
        }
    }
	
	/// <summary>
	/// The early exits run in this order: paused input zeroes the axes for player-driven
	/// characters, attacking freezes them, and characters with neither flag copy the override
	/// values.
	/// </summary>
	void GetInput(){
        if (IsPlayerInput || IsHorsePlayerInput) {
            if (GameController.instance.pausedInput) {
                axisVert = 0f;
                axisHoriz = 0f;
                return;
            }
        }

        if (dontMoveAttacking) {
            return;
        }

        if (!IsPlayerInput && !IsHorsePlayerInput){
            axisHoriz = overrideHoriz;
            axisVert = overrideVert;
            return;
        }

        if (IsPlayerInput) {
            float horizInput = 0f;
            float vertInput = 0f;


            if (Application.platform == RuntimePlatform.Android) {
                horizInput = CFInput.GetAxis("Horizontal");
                vertInput = CFInput.GetAxis("Vertical");
            }
            else {
                horizInput = Input.GetAxis("Horizontal");
                vertInput = Input.GetAxis("Vertical");
            }

            // While swimming, sideways input is dropped and backward input is clamped to 0, so
            // only forward swimming is possible.
            if (IsSwimming) {
                horizInput = 0f;
                if (vertInput < 0f) {
                    vertInput = 0f;
                }
            }

            // With stamina under 1 in water, all input is discarded. Otherwise, while resting in
            // water, run mode is switched back on with deduction off.
            if (PlayerFunctions.GetPlayerStamina() < 1 && IsSwimming) {
                axisVert = 0f;
                axisHoriz = 0f;
                vertInput = 0f;
                horizInput = 0f;
            }
            else if (isResting && IsSwimming) {

                isRunning = true;
                GameObject.Find("_PlayerManager").GetComponent<Player>().SetDeductingStam(false);
                UIFunctions.DoRunDisplayButton(true);
            }



            // The attack animation floats are cleared only on the frame where both axes go from
            // zero to some input while a weapon is firing. Starting to move therefore cancels an
            // attack.
            if (axisHoriz == 0f && axisVert == 0f) {
                if (horizInput != 0f || vertInput != 0f) {
                    //START MOVING
                    if (WeaponController.instance.isFiring) {
                        //END ATTACK
                        anim.SetFloat("Punching", 0f);
                        anim.SetFloat("Kicking", 0f);
                        anim.SetFloat("AttackingSword", 0f);
                        anim.SetFloat("AttackingPickaxe", 0f);
                    }
                }

            }

            // For example, horizontal 0.6 and vertical -0.4 end as axisHoriz 0.6 and axisVert 0.
            axisHoriz = horizInput;
            axisVert = vertInput;

            // Only the dominant axis is kept, so movement is never diagonal. Ties go to vertical.
            if (axisVert != 0f || axisHoriz != 0f) {
                if (Mathf.Abs(axisHoriz) > Mathf.Abs(axisVert)) {
                    axisVert = 0f;
                }
                else {
                    axisHoriz = 0f;
                }
            }
        }
        else if (IsHorsePlayerInput) {
            float horizInput = 0f;
            float vertInput = 0f;


            if (Application.platform == RuntimePlatform.Android) {
                horizInput = CFInput.GetAxis("Horizontal");
                vertInput = CFInput.GetAxis("Vertical");
            }
            else {
                horizInput = Input.GetAxis("Horizontal");
                vertInput = Input.GetAxis("Vertical");
            }


            axisHoriz = horizInput;
            axisVert = vertInput;

            if (axisVert != 0f || axisHoriz != 0f) {
                if (Mathf.Abs(axisHoriz) > Mathf.Abs(axisVert)) {
                    axisVert = 0f;
                }
                else {
                    axisHoriz = 0f;
                }
            }
        }


	}

    /// <summary>
    /// Flips isRunning and keeps the UI run button, stamina deduction and the Running animator
    /// float in step with it.
    /// </summary>
    public void ToggleRun() {
        if (isRunning) {
            isRunning = false;
            UIFunctions.DoRunDisplayButton(false);
            GameObject.Find("_PlayerManager").GetComponent<Player>().SetDeductingStam(false);

            anim.SetFloat("Running", 0.0f);
        }
        else {
            isRunning = true;
            GameObject.Find("_PlayerManager").GetComponent<Player>().SetDeductingStam(true);
            UIFunctions.DoRunDisplayButton(true);
            anim.SetFloat("Running", 1.0f);
        }
    }

    /// <summary>
    /// Only queues the jump; the sound plays here, before DoMovement launches it. Presses within 2
    /// seconds of the last queued jump, while jumping, while swimming, or on non-player characters
    /// are ignored.
    /// </summary>
    public void DoJump() {
        if (Time.time > lastJumpStartTime) {
            if (IsPlayerInput && !isJumping && !IsSwimming) {

                SoundManager.Instance.PlaySound(JumpSound, GameMemory.GetFloat("", "SFXVolume"));

                startJumping = true;
                lastJumpStartTime = Time.time + 2.0f;

            }
        }
    }
	
	/// <summary>
	/// The grounded branch builds horizontal velocity and handles stamina, landing and jumping. The
	/// airborne branch only detects falls. moveDirection keeps its last grounded value while
	/// airborne, so horizontal momentum carries through the air while gravity builds up on y.
	/// </summary>
	void DoMovement(){
		// A character sitting exactly at the floor height enforced by the clamp at the end also
		// counts as grounded.
		if (controller.isGrounded || myTransform.position.y == 254.58f) {

            // The boost expiry is only checked on grounded frames.
            if (TimeToFinishFastMovement != 0.0f && IsPlayerInput) {
                if (TimeToFinishFastMovement < Time.time) {
                    WalkForwardSpeed = 4.0f;
                    RunForwardSpeed = 6.0f;
                    TimeToFinishFastMovement = 0.0f;
                    ChatFunctions.AddChatMessage("game", "Your speed brew has worn off.");
                }
            }

            if (dontMoveAttacking) {
                return;
            }

			// The axes are local and converted to world space, so movement follows the character's
			// facing. For the player, that facing is tied to the camera yaw by SnapRotationToCam.
			moveDirection = new Vector3(axisHoriz, 0, axisVert);
			moveDirection = myTransform.TransformDirection(moveDirection);

            float runSpeedTouse = RunForwardSpeed;
            if (!isRunning) {
                runSpeedTouse = WalkForwardSpeed;
            }

            //FORWARD
            if (axisVert > 0 || overrideVert > 0) {
				moveDirection *= runSpeedTouse;

                if (IsPlayerInput) {
                    // Running out of stamina drops the player back to walking.
                    if (PlayerFunctions.GetPlayerStamina() < 1 && isRunning) {
                        //IF RUNNING OUT OF STAMINA, SWITCH BACK TO NORMAL WALKING
                        GameObject.Find("_PlayerManager").GetComponent<Player>().SetDeductingStam(false);

                        UIFunctions.DoRunDisplayButton(false);

                        anim.SetFloat("Running", 0.0f);

                        isRunning = false;
                    }

                    // Only forward movement clears isResting. Backing up or strafing from rest
                    // therefore neither starts stamina deduction nor earns experience.
                    if (isResting) {
                        isResting = false;
                        if (isRunning) {
                            GameObject.Find("_PlayerManager").GetComponent<Player>().SetDeductingStam(true);
                        }

                        GameObject.Find("_PlayerManager").GetComponent<Player>().SetRestingStatus(false);
                    }
                }
			}
            //BACK
            else if (axisVert < 0 || overrideVert < 0) {
				moveDirection *= MoveBackSpeed;
			}
            //STRAFE
			else if(axisHoriz < 0 || axisHoriz > 0 || overrideHoriz < 0 || overrideHoriz > 0){
				moveDirection *= StrafeSpeed;
			}

            // Both axes at zero puts the player back to resting and stops deduction.
            if (IsPlayerInput && !isResting && axisVert == 0f && axisHoriz == 0f) {
                timeStartedMoving = 0f;
                isResting = true;
                GameObject.Find("_PlayerManager").GetComponent<Player>().SetDeductingStam(false);
                GameObject.Find("_PlayerManager").GetComponent<Player>().SetRestingStatus(true);
            }
            else if (IsPlayerInput && !isResting) {
                // Each 3 seconds of non-resting movement awards 2 Stamina experience. For example,
                // a start at t=10 gives the first award on a frame after t=13, and the window then
                // restarts.
                if (timeStartedMoving == 0f) {
                    timeStartedMoving = Time.time;
                }
                else {
                    if (Time.time - timeStartedMoving > 3f) {
                        PlayerLevelFunctions.AddPlayerExperience("Stamina", 2);

                        timeStartedMoving = Time.time;
                    }
                }
            }

            
			
			// Being in this grounded branch with either flag set means the character has just
			// landed. A fall ends with a thud, a jump with a footstep.
			if (isJumping || isFalling){
                if (isFalling) {
                   
                    // Fall damage applies only beyond 7 units; the cast truncates the drop before the multiply.
                    float diff = startFallingHeight - myTransform.position.y;
                   
                    SoundManager.Instance.PlaySound(ThudSound, GameMemory.GetFloat("", "SFXVolume"));

                    if (diff > 7.0f) {
                       
                        // For example, a 9.8 drop becomes 9 and then 27 damage, while a drop of
                        // exactly 7.0 does nothing. The player receives the amount negated through
                        // HitPlayer; other characters go through MobHealth.
                        int amountToTakeOff = (int)diff * 3;
                        if (IsPlayerInput) {
                            PlayerFunctions.HitPlayer(((amountToTakeOff) * -1));
                        }
                        else {
                            GetComponent<MobHealth>().GetHit(amountToTakeOff);
                        }
			        }
                }
                else {
                    // Integer Random.Range excludes the upper bound, so this picks one of elements
                    // 1 to 4. FootstepSounds needs at least five entries.
                    SoundManager.Instance.PlaySound(FootstepSounds[Random.Range(1, 5)], GameMemory.GetFloat("", "SFXVolume"));
                }
            
                isJumping = false;
                isFalling = false;

                if (IsPlayerInput) {
                    anim.SetBool("Jumping", false);
                    anim.SetBool("Falling", false);
                }
            }
			else if (startJumping && lastJumpTime < Time.time){
                lastJumpTime = Time.time + 2.0f;
				startJumping = false;
				isJumping = true;

                anim.SetBool("Jumping", true);
				
				moveDirection.y = JumpSpeed;
			}
            else if (IsPlayerInput && Time.time > lastFootstepTime) {
                bool didFootStepHappen = false;
                float footstepSpeed = 0f;
                if (axisVert > 0) {
                    didFootStepHappen = true;
                    if (isRunning) {
                        footstepSpeed = TimePerFootstepForwardRunning;
                    }
                    else {
                        footstepSpeed = TimePerFootstepForwardWalking;
                    }
                }
                else if (axisVert < 0) {
                    didFootStepHappen = true;
                    footstepSpeed = TimePerFootstepBack;
                }
                else if (axisHoriz < 0 || axisHoriz > 0) {
                    didFootStepHappen = true;
                    footstepSpeed = TimePerFootstepStrafe;
                }


                // In water the strokes alternate at TimePerStrokeSwim, whatever the
                // direction-specific interval.
                if (didFootStepHappen) {
                    if (IsSwimming) {
                        AudioClip SwimStroke;
                        if (lastSwimStroke) {
                            SwimStroke = SwimStroke1;
                            lastSwimStroke = false;
                        }
                        else {
                            SwimStroke = SwimStroke2;
                            lastSwimStroke = true;
                        }

                        SoundManager.Instance.PlaySound(SwimStroke, GameMemory.GetFloat("", "SFXVolume"));
                        lastFootstepTime = Time.time + TimePerStrokeSwim;

                    }
                    else {

                        SoundManager.Instance.PlaySound(FootstepSounds[Random.Range(1, 5)], GameMemory.GetFloat("", "SFXVolume"));
                        lastFootstepTime = Time.time + footstepSpeed;
                    }
                }
                
                
            }
		}
        else if (!controller.isGrounded && IsPlayerInput) {
            // The ray starts 1 unit above the character and has no length limit. A hit more than 3
            // units away, meaning ground more than 2 units below the character, starts a fall, and
            // the start height is recorded only once.
            RaycastHit hit;
            float raycastHeight = myTransform.position.y + 1.0f;
            if (Physics.Raycast(new Vector3(myTransform.position.x, raycastHeight, myTransform.position.z), Vector3.down * 10.0f, out hit)) {
                if (hit.distance > 3.0f) {
                    if (!isFalling) {
                        isFalling = true;
                        startFallingHeight = myTransform.position.y;

                        if (IsPlayerInput) {
                            anim.SetBool("Jumping", false);
                            anim.SetBool("Falling", true);
                        }
                    }
                }
            }
        }
		
		// On airborne frames the downward speed keeps growing. With Gravity 20 at 60 frames per
		// second it drops by about 0.33 each frame. Grounded frames reset y to 0 first, apart from
		// a jump, which sets it to JumpSpeed.
		moveDirection.y -= Gravity * Time.deltaTime;
		
		controller.Move (moveDirection * Time.deltaTime);

        
        
        
        
        
        // Outside CaveWorld the character cannot sink below this height, which the grounded check
        // at the top also accepts.
        if (myTransform.position.y < 254.58f && Application.loadedLevelName != "CaveWorld") {
            myTransform.position = new Vector3(myTransform.position.x, 254.58f, myTransform.position.z);
        }

	}
    
    /// <summary>
    /// Only yaw is copied from the camera; pitch and roll stay as they are.
    /// </summary>
    void SnapRotationToCam() {
        myTransform.rotation = Quaternion.Euler(myTransform.eulerAngles.x, Camera.main.transform.eulerAngles.y, myTransform.eulerAngles.z);
    }

    /// <summary>
    /// Skipped while a jump is queued or in progress, so the animator keeps its last Speed and
    /// Strafing values during jumps.
    /// </summary>
    void DoAnimations() {

        if (IsPlayerInput && !startJumping && !isJumping) {

            if (IsPlayerInput && GameController.instance.pausedInput) {
                axisVert = 0f;
                axisHoriz = 0f;
            }
            else if (PlayerFunctions.GetPlayerStamina() < 1 && IsSwimming) {
                if (axisVert > 0) {
                    axisVert = 0.25f;
                }
                else if (axisHoriz > 0) {
                    axisHoriz = 0.25f;
                }
            }

            anim.SetFloat("Speed", axisVert);
            anim.SetFloat("Strafing", axisHoriz);
        }
    }


    
}
