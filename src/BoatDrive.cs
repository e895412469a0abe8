using UnityEngine;

/// <summary>
/// Rowed boat physics. Forces only apply while a FloatableWater trigger was seen in the last
/// physics step, because waterSurface is cleared at the end of every FixedUpdate.
/// </summary>
public class BoatDrive : MonoBehaviour {
	// basically the constructor
	void Start () {
		GetComponent<Rigidbody>().mass = mass;
		GetComponent<Rigidbody>().angularDrag = angularDrag;
		
		// Only the height of the centre of mass is replaced; x and z keep the values Unity
		// computed.
		Vector3 centerOfMass = GetComponent<Rigidbody>().centerOfMass;
		centerOfMass.y = cogY;
		GetComponent<Rigidbody>().centerOfMass = centerOfMass;

		GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.Interpolate;
		
		// These replace any drag and size set in the inspector.
		drag = new Vector3 (6, 4 , 0.2f);
		size = new Vector3 (3,3,10);
		
		if (engineSpume != null && engineSpume.GetComponent<ParticleEmitter>() == null) {
			engineSpume = null;
		}
		
		// FixedUpdate applies buoyancy through this cached body, so Start must have run first.
		rigid = GetComponent<Rigidbody>();
	}
	void GetStatus(GUIText status) {
		status.text = "v=" + (GetComponent<Rigidbody>().velocity.magnitude * 3.6).ToString("f1") + " km/h";
	}
	void GetControlString(GUIText info) {
		info.text = "Use arrow keys to control the boat.";
	}
	void SetupCamera() {
		Camera.main.transform.parent = null;
	}
	public void SetEnableUserInput(bool enableInput) {
		queryUserInput = enableInput;
		if(!enableInput) {
			// Removing this input should be sufficient to turn off movement and rowing animation
			// RowSoundTime should be sufficient to handle sound effects as well.
			isRowing = false;
			// With lastRowTime at 0 the next stroke sounds at once instead of waiting
			// RowSoundTime.
			lastRowTime = 0;
		}
	}
	void FixedUpdate () {
		// anim is used below without a check, so a driven boat needs a Player-tagged object with
		// an Animator.
		if(anim==null && GameObject.FindWithTag("Player") != null) {
			anim = GameObject.FindWithTag("Player").GetComponent<Animator>();
		}
		
		float throttle=0;
		float steer=0;
		
		// Out of water only the rowing animation follows input. No force is added, and the return
		// skips the stroke sound.
		if (waterSurface == null) {
			if(queryUserInput && IsDrivingBoat) { 
				if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
					throttle = CFInput.GetAxis("Vertical");
					steer = CFInput.GetAxis("Horizontal");
				}
				else {
					throttle = Input.GetAxis("Vertical");
					steer = Input.GetAxis("Horizontal");
				} 
				
				// Any non-zero throttle counts as rowing. MovDir keeps the sign, so backing up
				// plays the animation in reverse.
				if(throttle>0 || throttle<0) {
					anim.SetBool("isMoving", true);
					anim.SetFloat("MovDir", throttle);
					isRowing = true;
				}
				else {
					anim.SetBool("isMoving", false);
					anim.SetFloat("MovDir", 0);
					isRowing = false;
				}
				
			}
			return;
		}
		
		// Handle input from the user
		if(queryUserInput && IsDrivingBoat) {   
			if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) {
				throttle = CFInput.GetAxis("Vertical");
				steer = CFInput.GetAxis("Horizontal");
			}
			else {
				throttle = Input.GetAxis("Vertical");
				steer = Input.GetAxis("Horizontal");
			} 
			
			if(throttle>0 || throttle<0) {
				anim.SetBool("isMoving", true);
				anim.SetFloat("MovDir", throttle);
				isRowing = true;
			}
			else {
				anim.SetBool("isMoving", false);
				anim.SetFloat("MovDir", 0);
				isRowing = false;
				lastRowTime=0;
			}
			
		}
		
		// Play a sound if we are rowing and it's been a while since we last played a noise
		if(isRowing && lastRowTime + RowSoundTime < Time.time)
		{
			
			AudioClip snd;
			if(UnityEngine.Random.Range(0,100) < 50)
				snd = SwimStroke1;
			else
				snd = SwimStroke2;
			
			if (waterSurface!=null) {
			SoundManager.Instance.PlaySound(snd,GameMemory.GetFloat(string.Empty,"SFXVolume"));
			}
			
			lastRowTime = Time.time;
		}
		
		
		// The top of the trigger bounds is taken as the water level, without any wave height.
		float waterHeight = waterSurface.GetComponent<Collider>().bounds.max.y;
		
		float distanceAboveWater = transform.position.y - waterHeight;
		// The result is 0 when the centre sits size.y/2 above the level and 1 when it sits
		// size.y/2 below.
		float immersionDepth = Mathf.Clamp01((-distanceAboveWater+0.5f*size.y)/size.y);
		
		
		// calculate the buoyancy
		// For force calculations below - we hack the buoyancy calculation to uniformly distribute the boat across the water surface
		// In this way the boat's fore and aft bowing is corrected (even when the waves stochastically change)
		
		buoyancyPos = new Vector3();
		
		// When the bow rises (forward.y > 0) the lift point moves aft, so the upward force raises
		// the stern and levels the hull. Side roll is handled the same way through right.y.
		buoyancyPos = transform.TransformPoint( -new Vector3(transform.right.y*size.x*0.5f,0,transform.forward.y*size.z*0.5f));
		// Three sine terms sway the lift point horizontally with the wave settings, which rocks
		// the hull. The Y motions are applied along z.
		buoyancyPos.x += waterSurface.GetComponent<FloatableWater>().waveXMotion1*Mathf.Sin(waterSurface.GetComponent<FloatableWater>().waveFreq1*Time.time) + waterSurface.GetComponent<FloatableWater>().waveXMotion2*Mathf.Sin(waterSurface.GetComponent<FloatableWater>().waveFreq2*Time.time) + waterSurface.GetComponent<FloatableWater>().waveXMotion3*Mathf.Sin(waterSurface.GetComponent<FloatableWater>().waveFreq3*Time.time);
		buoyancyPos.z += waterSurface.GetComponent<FloatableWater>().waveYMotion1*Mathf.Sin(waterSurface.GetComponent<FloatableWater>().waveFreq1*Time.time) + waterSurface.GetComponent<FloatableWater>().waveYMotion2*Mathf.Sin(waterSurface.GetComponent<FloatableWater>().waveFreq2*Time.time) + waterSurface.GetComponent<FloatableWater>().waveYMotion3*Mathf.Sin(waterSurface.GetComponent<FloatableWater>().waveFreq3*Time.time);
		
		// p is in a ray coord frame, apply a vertical force from the sea of magnitude:
		//   alpha * (height - p.y) = alpha * d
		// where alpha is positive constant and
		// d = (height - p.y) is the distance from the liquid's surface
		// exactly like vertical springs
		force = -volume * immersionDepth * Physics.gravity;
		
		// Apply the buoyancy force
		rigid.AddForceAtPosition(force, buoyancyPos);
		
		// calculate propellor force
		// calculate universal coordinates for the end of the boat
		Vector3 propPos = new Vector3(0,-size.y*0.5f,-size.z*0.5f);	// Propellor is at the bottom rear of the boat
		// The thrust point sits at the bottom rear and only pushes while below the water level.
		propPos = transform.TransformPoint(propPos);
		
		// Only apply propulsion forces if we are in the water!
		if(propPos.y < waterHeight) {
			// It is also possible to calculate a propDir which rotates about the up direction of the boat to introduce an angle.
			// Calculate the angle in radians
			float sternangle = steer * propellerTurningAngle * Mathf.Deg2Rad;
			
			Vector3 propDir;
			propDir = transform.forward*Mathf.Cos(sternangle) - transform.right*Mathf.Sin(sternangle);
			
			// Apply the propulsion force
			force = propDir * engineForce * throttle;
			rigid.AddForceAtPosition(force, propPos);
		}
		
		// calculate water resistance:
		// calculate the local velocity of the boat
		Vector3 localVelocity = transform.InverseTransformDirection(GetComponent<Rigidbody>().velocity);

		// calculate drag coefficient vector in local coordinate system
		Vector3 localDragCoef = -Vector3.Scale(localVelocity,drag);
		
		// Height of the boat in water
		float heightInWater = Mathf.Abs(transform.forward.y)*size.z/2 + Mathf.Abs(transform.up.y)*size.y/2;
		
		// Water resistance
		Vector3 bouyancyAtFront =  new Vector3(transform.position.x,waterHeight-heightInWater,transform.position.z);
		
		// This drag grows with speed squared. It is scaled from 1 when dry up to waterDragFactor
		// when fully immersed.
		GetComponent<Rigidbody>().AddForceAtPosition(transform.TransformDirection(localDragCoef)*GetComponent<Rigidbody>().velocity.magnitude*(1 + immersionDepth*(waterSurface.GetComponent<FloatableWater>().waterDragFactor-1)), bouyancyAtFront);
		
		// A fixed linear drag at the centre of mass, whatever the immersion.
		GetComponent<Rigidbody>().AddForce(transform.TransformDirection(localDragCoef)*500);
		
		// calculate rudder
		float forwardSpeed = Vector3.Dot(GetComponent<Rigidbody>().velocity, transform.forward); 
		
		// The torque grows with the square of forward speed, so a still boat cannot turn. Squaring
		// drops the sign, so reversing turns the same way as going forward.
		GetComponent<Rigidbody>().AddTorque(transform.up * forwardSpeed*forwardSpeed * rudder * steer);

		rpmPitch = Mathf.Lerp(rpmPitch, Mathf.Abs(throttle), Time.deltaTime * 0.4f);
		
		// reset the water height each frame
		waterSurface=null;
	}
	
	
	/// <summary>
	/// Trigger callbacks run after FixedUpdate in each physics step, so the surface found here is
	/// used by the next FixedUpdate and then cleared.
	/// </summary>
	void OnTriggerStay(Collider coll) {
		if (coll.tag == "Foam") {
			// What water surface are we colliding with?
			// Note that this expects a trigger volume covering the ocean water area in the scene
			// the aforementioned trigger volume needs to have the script FloatableWater attached
			// since the rigidbody is the parent of the collider, the only way to get this information is through OnTriggerStay
			if (coll.GetComponent<FloatableWater>() != null) {
				waterSurface = coll.GetComponent<FloatableWater>();
			}
		}
	}
	
	public Vector3 drag;		
	public Vector3 size;
	public int mass = 3000;
	public float engineForce = 10000;
	
	public int rudder = 40;
	public int propellerTurningAngle = 20;
	public float angularDrag = 0.8f;

	// Center of gravity - above the waterline forces tilting in the direction of turn - in the air makes aileron rolls possible
	public float cogY = -0.5f;
	
	/// <summary>
	/// This scales the buoyancy force, so the lift at full immersion is volume times gravity.
	/// </summary>
	public int volume = 9000;
	Transform engineSpume;
	float rpmPitch;
	
	FloatableWater waterSurface;
	
	public bool queryUserInput = true;
	
	public bool IsDrivingBoat = false;
	
	
	// Animation variables
	public Animator anim;
	
	bool isRowing = false;
	float lastRowTime = 0;
	
	/// <summary>
	/// This is the minimum number of seconds between stroke sounds.
	/// </summary>
	public float RowSoundTime = 1;
	
	public AudioClip SwimStroke1;
	public AudioClip SwimStroke2;
	
	// For easily hacked physics repositioning of the bouyancy force so it can be ticked on the bounds of a single object
	// See the code for a description of what this does but basically this object will be uniformly buoyed by the ocean surface
	public Vector3 buoyancyPos;
	
	private Rigidbody rigid;
	public Vector3 force;
}
