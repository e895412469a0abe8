/*
 * Third-person orbit camera that, each LateUpdate, adopts the Player-tagged object as target when
 * none is set, turns input into pitch and yaw objectives, eases toward them and places itself
 * behind the target. The follow distance lengthens with pitch, is cut short at once when line
 * casts toward the near plane hit a non-Player collider, and eases back out otherwise. The
 * assigned player renderer is hidden when the camera gets close.
 */
using UnityEngine;

public class OrbitCamera : MonoBehaviour {
	
	private Camera _camera;

	private Transform _targetTransform		= null;
	public Vector3 _targetOffset;
	
	private float _distance;
	/// <summary>
	/// Each *Progress field is the velocity reference SmoothDamp updates between frames for the
	/// matching value.
	/// </summary>
	private float _distanceProgress;
	private float _pitch;
	private float _pitchObjective;
	private float _pitchProgress;
	private float _yaw;
	private float _yawObjective;
	private float _yawProgress;
	
	private Vector3 _followPosition;
	private Vector3 _followProgress;
	
	private Renderer _playerRenderer;
	
	public float MOUSE_SENSITIVITY			= 250.0f;
	public float DEFAULT_DISTANCE			= 3.0f;
	public float DEFAULT_PITCH				= 12.5f;
	public float MINIMUM_PITCH				= -40.0f;
	public float MAXIMUM_PITCH				= 80.0f;
	public float DISTANCE_DAMP_TIME			= 0.1f;
	public float ROTATE_DAMP_TIME			= 0.1f;
	
	/// <summary>
	/// The player renderer is hidden while the distance is below nearClipPlane times this ratio,
	/// e.g. 0.6 with a 0.3 near plane.
	/// </summary>
	public float PLAYER_HIDE_RATIO			= 2.0f;
	
	public Vector3 overrideRot;
	
	public float Pitch { get { return _pitch; } }
	public float Yaw { get { return _yaw; } }
	public float Distance { get { return _distance; } }
	
	public void SetPlayerRenderer (Renderer renderer) {
		_playerRenderer = renderer;
	}
	
	/// <summary>
	/// Set the target for the camera.
	/// </summary>
	/// <param name="Setting the target">
	/// A <see cref="Transform"/>
	/// </param>
	public void SetTarget (Transform target) {
		_targetTransform = target;
	}
	
	//scales mouse sensitivity
	public void SetSensitivity(float sensitivityPercent){
		// Maps a 0..1 fraction linearly onto 10..100, e.g. 0.5 gives 10 + 0.9 * 50 = 55; the
		// field's default of 250 lies outside what this can produce.
		MOUSE_SENSITIVITY = 10.0f+ (.9f*(sensitivityPercent*100));
	}
	
	//scales distance
	public void SetDrawDistance(float _amt){
		Camera.main.farClipPlane = _amt;
	}
	
	/// <summary>
	///  used to allow customization of offset
	/// </summary>
	/// <param name="Set offest of camera">
	/// A <see cref="Vector3"/>
	/// </param>
	public void SetTargetOffset (Vector3 offset) {
		_targetOffset = offset;
	}
	
	/// <summary>
	/// Forces a set of values
	/// </summary>
	/// <param name="pitch">
	/// A <see cref="System.Single"/>
	/// </param>
	/// <param name="yaw">
	/// A <see cref="System.Single"/>
	/// </param>
	/// <param name="distance">
	/// A <see cref="System.Single"/>
	/// </param>
	public void SetValues (float pitch, float yaw, float distance) {
		// Writing both the current value and the objective stops LateUpdate's smoothing from
		// easing back to the old angles; the damping velocities are left as they are.
		_pitch = pitch;
		_pitchObjective = pitch;
		_yaw = yaw;
		_yawObjective = yaw;
		_distance = distance;
	}
	
	void Start () {
		_distance = DEFAULT_DISTANCE;
		_pitch = DEFAULT_PITCH;
		_pitchObjective = DEFAULT_PITCH;
	}
	
	void Awake () {
		_camera = GetComponent<Camera>();
	}
	
	void LateUpdate () {
		if (_targetTransform == null) {
			GameObject player = GameObject.FindWithTag("Player");
			if(player != null){
				SetTarget(player.transform);
			}
		}
		
		if(_targetTransform != null){
			// The offset is turned by the camera's yaw only, so it stays fixed relative to the
			// view direction whatever the pitch.
			Vector3 targetPosition = _targetTransform.position + Quaternion.AngleAxis(transform.rotation.eulerAngles.y, Vector3.up) * _targetOffset;
			Vector2 input = GetCameraInput();
			
			if(GameController.instance.pausedInput){ input = Vector2.zero; }
			
			// input.x comes from the vertical axis and input.y from the horizontal one, so
			// vertical movement drives pitch and horizontal movement drives yaw.
			_pitchObjective -= input.x;
			_yawObjective += input.y;
			
			_pitchObjective = Mathf.Clamp(_pitchObjective, MINIMUM_PITCH, MAXIMUM_PITCH);
			
			_pitch = Mathf.SmoothDamp(_pitch, _pitchObjective, ref _pitchProgress, ROTATE_DAMP_TIME);
			_yaw = Mathf.SmoothDamp(_yaw, _yawObjective, ref _yawProgress, ROTATE_DAMP_TIME);

			// Wanted distance grows with pitch: with the defaults 3 and 12.5 it is 3 + 0.1375 =
			// 3.1375, reaching 3.88 at 80 and 2.56 at -40.
			float tempDist = DEFAULT_DISTANCE + (_pitch*0.011f);
			transform.rotation = Quaternion.Euler(_pitch, _yaw, 0.0f);
			// The camera is placed at the unobstructed distance first so CalculateDistance casts
			// from this frame's rotation and near plane.
			transform.position = (transform.rotation * new Vector3(0.0f, 0.0f, -tempDist)) + targetPosition;
			
			float maximumDistance = CalculateDistance(_camera, targetPosition, tempDist);
			// A closer obstruction snaps the camera in at once, while a clear path lets it ease
			// back out, no further than tempDist, over DISTANCE_DAMP_TIME.
			if (maximumDistance < _distance) {
				_distance = maximumDistance;
				transform.position = transform.rotation * new Vector3(0.0f, 0.0f, -maximumDistance) + targetPosition;
			} else {
				if (maximumDistance > tempDist){
					maximumDistance = tempDist;
				}
				_distance = Mathf.SmoothDamp(_distance, maximumDistance, ref _distanceProgress, DISTANCE_DAMP_TIME);
				transform.position = transform.rotation * new Vector3(0.0f, 0.0f, -_distance) + targetPosition;
			}
			
			if(_playerRenderer != null){
				if(_distance < _camera.nearClipPlane*PLAYER_HIDE_RATIO){
					_playerRenderer.enabled = false;
				}else{
					_playerRenderer.enabled = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Casts five lines from the target, offset by the near plane's half extents, toward the centre
	/// and four corners of the near plane and returns the shortest hit distance, skipping hits on
	/// Player-tagged colliders; -1 marks no hit and falls back to maximumDistance.
	/// </summary>
	private static float CalculateDistance (Camera camera, Vector3 targetPosition, float maximumDistance) {
		Transform cameraTransform = camera.transform;
		
		Vector3 cameraPosition = cameraTransform.position + (cameraTransform.forward * camera.nearClipPlane);
		float halfHeight = camera.nearClipPlane * Mathf.Tan(camera.fieldOfView * Mathf.Deg2Rad * 0.5f);
		Vector3 halfWidth = cameraTransform.right * halfHeight * camera.aspect;
		Vector3 halfHeightVector = cameraTransform.up * halfHeight;
		
		float distance = -1.0f;
		
		RaycastHit hit;
		if(Physics.Linecast(targetPosition, cameraPosition, out hit) && hit.collider.tag != "Player"){
			distance = hit.distance;
		}
		
		if (Physics.Linecast(targetPosition - halfWidth - halfHeightVector, cameraPosition - halfWidth - halfHeightVector, out hit) && hit.collider.tag != "Player") {
			if (hit.distance < distance || distance < 0.0f) {
				distance = hit.distance;
			}
		}
		if(Physics.Linecast(targetPosition + halfWidth - halfHeightVector, cameraPosition + halfWidth - halfHeightVector, out hit) && hit.collider.tag != "Player"){
			if(hit.distance < distance || distance < 0.0f){
				distance = hit.distance;
			}
		}
		
		if(Physics.Linecast(targetPosition + halfHeightVector - halfWidth, cameraPosition + halfHeightVector - halfWidth, out hit) && hit.collider.tag!= "Player"){
			if(hit.distance < distance || distance < 0.0f){
				distance = hit.distance;
			}
		}
		if(Physics.Linecast(targetPosition + halfHeightVector + halfWidth, cameraPosition + halfHeightVector + halfWidth, out hit) && hit.collider.tag != "Player"){
			if(hit.distance < distance || distance < 0.0f){
				distance = hit.distance;
			}
		}
		
		if (distance < 0.0f) {
			distance = maximumDistance;
		}
		
		return distance;
	}
	
	private Vector2 GetCameraInput () {
		// Android reads the CFInput axes and every other platform Unity's Input; both are scaled
		// by frame time and sensitivity so rotation speed does not depend on frame rate.
		if(Application.platform == RuntimePlatform.Android){
			return new Vector2(CFInput.GetAxis ("Mouse Y") * Time.deltaTime * MOUSE_SENSITIVITY	,
			                   CFInput.GetAxis ("Mouse X") * Time.deltaTime * MOUSE_SENSITIVITY);
		}else{
			return new Vector2(Input.GetAxis ("Mouse Y") * Time.deltaTime * MOUSE_SENSITIVITY	,
			                   Input.GetAxis ("Mouse X") * Time.deltaTime * MOUSE_SENSITIVITY);
		}
	}


	/// <summary>
	/// Quality settings
	/// </summary>
	/// <param name="setting">
	/// A <see cref="System.String"/>
	/// </param>
	public void SetQuality(string setting){
		// Unrecognised settings change nothing; High turns shadows off and uses Good on Android,
		// and elsewhere uses soft shadows with Simple.
		if(setting=="Low"){
			QualitySettings.currentLevel = QualityLevel.Fastest;
		}
		if(setting=="Medium"){
			QualitySettings.currentLevel = QualityLevel.Fast;
		}
		if(setting=="High"){
			
			if(Application.platform == RuntimePlatform.Android){
				if(GameObject.Find ("Light")!=null && GameObject.Find ("Light").GetComponent<Light>()!=null){
				GameObject.Find ("Light").GetComponent<Light>().shadows = LightShadows.None;
				}
				QualitySettings.currentLevel = QualityLevel.Good;
			}else{
				if(GameObject.Find ("Light")!=null && GameObject.Find ("Light").GetComponent<Light>()!=null){
				GameObject.Find ("Light").GetComponent<Light>().shadows = LightShadows.Soft;
				}
				QualitySettings.currentLevel = QualityLevel.Simple;
			}
			
		}
	}
	
	public float GetYaw(){
		return _yaw;
		
	}
	
	public float GetPitch(){
		return _pitch;
	}
	
	public float GetDistance(){
		return _distance;
	}
}
