/*
 * Drives the player's survival stats over time. Start restores or defaults the saved values and
 * applies scene-specific area flags. Update resumes a saved boat ride and finds the Player-tagged
 * transform. FixedUpdate runs separate timers that lower or raise hunger, thirst, temperature,
 * stamina, radiation and health through PlayerFunctions, each against its own next-tick time in
 * Time.time. The public Set methods switch the area, running and resting states and reschedule
 * those timers. Radiation resistance is held as an absolute Time.time end point and mirrored to
 * storage as a Unix time. In creative mode the stat timers are skipped and only the resist display
 * and position saving run.
 */
using UnityEngine;

public class Player : MonoBehaviour {
	int HealthThresholdToRegain = 20;
	int HungerDeductPerTick = -1;
	int ThirstDeductPerTick = -1; 
	int HealthRegainPerTick = 10;
	int StatDeductPerTick = -10;
	/// <summary>
	/// Base period in seconds for hunger ticks; thirst uses twice this, so 45 s and 90 s.
	/// </summary>
	int StatSecsPerTick = 45;
	/// <summary>
	/// Period in seconds for temperature and radiation ticks while their area flags apply.
	/// </summary>
	int StatActiveSecsPerTick = 6;
	int SyncPrefsSecsPerTick = 60;
	
	public GameObject PlayerHealthProgressObject, PlayerHungerProgressObject, PlayerStaminaProgressObject, PlayerTemperatureProgressObject, PlayerRadiationProgressObject;
	
	private float nextHungerTick, nextThirstTick, nextTemperatureTick, nextRadationTick, nextHealthRegainTick, nextSyncPrefsTick, nextDeductStaminaTime, nextAddStaminaTime;
	
	/// <summary>
	/// Absolute Time.time values; while one lies in the future, the matching stat drops only on
	/// every other tick.
	/// </summary>
	public float isResistantToHungerTime,isResistantToThirstTime,isResistantToRadiationTime,isResistantToTemperatureTime;
	private bool hungerResistTick, thirstResistTick, radiationResistTick, temperatureResistTick;
	
	/// <summary>
	/// TempBonus, StaminaBonus and RadiationBonus are compared against Random.Range(0,100), which
	/// yields 0 to 99. A bonus of 20 lets a change through on 79 of 100 rolls, and a bonus of 99 or
	/// more blocks every change.
	/// </summary>
	public int ArmorBonus,TempBonus,StaminaBonus,RadiationBonus;
	
	public string LogScreen = "Game Screen - Main World";
	
	private float nextCheckColdTime, nextHealthDeductTick, nextRadiationHealthTick;
	
	public bool isRestingStill,isRunning,IsInRadatedArea,IsInColdArea,IsInDryArea;
	
	private Transform playerTransform;
	private float nextUpdatePlayerPosTime, secsPerUpdatePlayerPos = 30;
	
	public GameObject MaleCharacterObject,FemaleCharacterObject;
	public bool IsBoating, IsRidingHorse;
	
	public GameObject RadiationActiveObject, RadResistText;
	private bool radResistActive;
	
	public GameObject[] boats;
	private bool lookForVehicleToEnter;
	
	void Awake () {
		
	}
	
	void Start(){
		// check if load boat
		if(GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID,"IsInBoat") < 1){
			if(PlayerFunctions.GetPlayerGender() == "male"){
				MaleCharacterObject.SetActive(true);
			}else{
				FemaleCharacterObject.SetActive(true);
			}
		}else{
			// Boarding waits for the first Update, which looks up the saved boat ID.
			lookForVehicleToEnter = true;
		}
		
		if( GoogleAnalytics.instance ){
			GoogleAnalytics.instance.LogScreen(LogScreen);
		}

		// If the values are below 1 then the save system has not picked up or this is a new game, set them to 100
		if( PlayerFunctions.GetPlayerHealth() < 1 ){ PlayerFunctions.SetPlayerHealth(100); }
		if( PlayerFunctions.GetPlayerHunger() < 1 ){ PlayerFunctions.SetPlayerHunger(100); }
		if( PlayerFunctions.GetPlayerThirst() < 1 ){ PlayerFunctions.SetPlayerThirst(100); }
		if( PlayerFunctions.GetPlayerStamina() < 1 ){ PlayerFunctions.SetPlayerStamina(100); }
		if( PlayerFunctions.GetPlayerTemperature() < 1 ){ PlayerFunctions.SetPlayerTemperature(100); }
		if( PlayerFunctions.GetPlayerRadiation() < 1 ){ PlayerFunctions.SetPlayerRadiation(100); }
		
		// The first hunger tick comes 10 s after start, and the first thirst and health checks 5 s
		// after. nextTemperatureTick stays 0 unless a status call below sets it, so in that case
		// the first temperature tick runs on the first FixedUpdate.
		nextHungerTick = 10;
		nextThirstTick = 5;
		nextHealthDeductTick = 5;
		nextSyncPrefsTick = SyncPrefsSecsPerTick;
		
		nextCheckColdTime = 10;
		
		// A dry area doubles the loss per tick from -1 to -2. The flag is read only here, so it
		// must be set before Start.
		if(IsInDryArea){ HungerDeductPerTick *= 2; }
		
		// Converts the stored end Unix time into a Time.time end point. If the saved end is 120 s
		// after the current Unix time, resistance ends at Time.time + 120. An end in the past
		// gives a value below Time.time, which counts as no resistance.
		isResistantToRadiationTime = Time.time + (GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "CurrentRadResistTimeEnd") - TimeFunctions.GetUnixTimestamp());
		
		// Scene index 4 enables radiation and cold, and index 5 calls the hot status. These calls
		// also schedule the first temperature or radiation tick 6 s ahead.
		if(Application.loadedLevel == 4){
			SetRadationStatus(true);
			SetTemperatureColdStatus(true);
		}else if(Application.loadedLevel == 5){
			SetTemperatureHotStatus(true);
		}
		
		UIFunctions.UpdatePlayerProgressBars();
		UIFunctions.UpdatePlayerLevelProgressBars();
	}
	
	void Update(){
		if(lookForVehicleToEnter){
			
			int ID = GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID,"IsInBoat");
			// This runs once. IsInBoat is reset to -1 first; boarding a boat with a matching ID
			// writes that ID again.
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"IsInBoat",-1);
			boats = GameObject.FindGameObjectsWithTag("Vehicle");
			for(int i=0; i < boats.Length; i++){
				// Vehicles are matched on their DeploySaving ID. The saved velocity is applied
				// after TryGetInBoat, so the boat moves on as it did when saved.
				if(boats[i].GetComponent<DeploySaving>().myID == ID){
					boats[i].GetComponent<BoatControllerInteract>().TryGetInBoat();
					Vector3 NewVelocity = new Vector3(GameMemory.GetFloat(CurrentGame.instance.CURRENT_GAME_ID, "VehicleVelocityX"),GameMemory.GetFloat(CurrentGame.instance.CURRENT_GAME_ID, "VehicleVelocityY"),GameMemory.GetFloat(CurrentGame.instance.CURRENT_GAME_ID, "VehicleVelocityZ"));
					boats[i].GetComponent<Rigidbody>().velocity = NewVelocity;
					break;
				}
			}
			lookForVehicleToEnter = false;
		}
        // The Player tag is looked up lazily because the object may not exist yet in Start;
        // until it exists, the lookup is tried again each frame.
        if(playerTransform == null && GameObject.FindWithTag("Player") != null){
			playerTransform = GameObject.FindWithTag("Player").transform;
		}
	}
	
	void FixedUpdate(){
		// Update the radiation resist text
		if(isResistantToRadiationTime > Time.time){
			if(!RadiationActiveObject.activeInHierarchy){
				radResistActive = true;
				RadiationActiveObject.SetActive(true);
			}
			// The countdown truncates: 12.7 s left shows "12 seconds". radResistActive makes the
			// expiry branch run once, which resets the end time to 0 and hides the indicator.
			int secondsLeft = (int)(isResistantToRadiationTime-Time.time);
			RadResistText.GetComponent<GUIText>().text = secondsLeft.ToString()+" seconds";
		}else if(radResistActive){
			RadResistText.GetComponent<GUIText>().text = "0 seconds";
			radResistActive = false;
			isResistantToRadiationTime = 0;
			RadiationActiveObject.SetActive(false);
		}
		
		
		// Creative mode saves the position and returns before any heat check or stat timer, so no
		// stat changes there.
		if( GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID,"CurrentMode") == "creative" ){
			if(playerTransform != null){
				CheckUpdatePlayerPos();
			}
			return;
		}
		
		// Every 10 s in a cold area, a fire or forge within 10 units warms the player. Otherwise
		// the Sky Dome hour decides, and it counts as warm only strictly between 7 and 19, so
		// hours 7 and 19 are both cold.
		if(IsInColdArea && nextCheckColdTime < Time.time){
			nextCheckColdTime = Time.time + 10;
			
			bool inRangeOfHeatSource = false;
			// Run through all fires in the level, if any are in range then set the temp good
			GameObject[] fires;
			fires = GameObject.FindGameObjectsWithTag("fire");
			foreach(GameObject f in fires){
				if(Vector3.Distance(playerTransform.position, f.transform.position) < 10){
					inRangeOfHeatSource = true;
				}
			}
			
			if(!inRangeOfHeatSource){
				// Run through all forges in the level, if any are in range then set the temp good
				GameObject[] forges;
				forges = GameObject.FindGameObjectsWithTag("forge");
				foreach(GameObject f in forges){
					if(Vector3.Distance(playerTransform.position, f.transform.position) < 10){
						inRangeOfHeatSource = true;
					}
				}
			}
			if( inRangeOfHeatSource ){
				SetTemperatureColdStatus(false);
			}else{
				// Without a Sky Dome the player is set cold, and this return skips the rest of
				// this FixedUpdate step, stat ticks included. They resume on the next step because
				// the cold check is already 10 s away.
				if(GameObject.Find("Sky Dome") == null){
					SetTemperatureColdStatus(true);
					return;
				}
				float currentTime = GameObject.Find("Sky Dome").GetComponent<TOD_Sky>().Cycle.Hour;
				if( currentTime > 7 && currentTime < 19 ){
					SetTemperatureColdStatus(false);
				}else{
					SetTemperatureColdStatus(true);
				}
			}
			
		}else if(!IsInColdArea && nextCheckColdTime < Time.time && GameObject.Find("Sky Dome") != null){
			// Player is in the sunny bit!
			float currentTime = GameObject.Find("Sky Dome").GetComponent<TOD_Sky>().Cycle.Hour;
			// Outside cold areas this check is not rescheduled, so once due it runs on each step.
			// At night it sets the cold flag, which moves later checks to the branch above.
			if( currentTime > 7 && currentTime < 19 ){
				
			}else{
				SetTemperatureColdStatus(true);
			}
			
		}
		
		// While hunger resistance holds, hungerResistTick alternates: one tick deducts and sets
		// the flag, and the next only clears it. This cuts the loss from once per 45 s to once per
		// 90 s.
		if( Time.time > nextHungerTick ){
			if(isResistantToHungerTime > Time.time){
				if(!hungerResistTick){
					nextHungerTick = Time.time + StatSecsPerTick;
					PlayerFunctions.AddPlayerHunger(HungerDeductPerTick); 
					hungerResistTick = true;
				}else if(hungerResistTick){
					hungerResistTick = false;
					nextHungerTick = Time.time + StatSecsPerTick;
				}	
			}else{
				nextHungerTick = Time.time + StatSecsPerTick;
				PlayerFunctions.AddPlayerHunger(HungerDeductPerTick); 
			}
		}
		// Thirst follows the same alternation on a 90 s period, so resistance stretches it to one
		// loss per 180 s. It deducts HungerDeductPerTick, including any dry-area doubling.
		if( Time.time > nextThirstTick ){
			if(isResistantToThirstTime > Time.time){
				if(!thirstResistTick){
					nextThirstTick = Time.time + StatSecsPerTick*2;
					PlayerFunctions.AddPlayerThirst(HungerDeductPerTick); 
					thirstResistTick = true;
				}else if(thirstResistTick){
					thirstResistTick = false;
					nextThirstTick = Time.time + StatSecsPerTick*2;
				}	
			}else{
				nextThirstTick = Time.time + StatSecsPerTick*2;
				PlayerFunctions.AddPlayerThirst(HungerDeductPerTick);
			}
		}
		
		// In a cold area, temperature falls by 1 per 6 s tick, subject to the TempBonus roll, and
		// under resistance only on alternate ticks. Elsewhere it moves by 5 toward 100: below 101
		// it rises, otherwise it falls.
		if( Time.time > nextTemperatureTick ){
			if(IsInColdArea){
				if(isResistantToTemperatureTime > Time.time){
					if(!temperatureResistTick){
						temperatureResistTick = true;
						if(Random.Range(0,100) > TempBonus){
							PlayerFunctions.AddPlayerTemperature(-1,false);
						}
					}else{
						temperatureResistTick = false;
					}	
				}else{
					if(Random.Range(0,100) > TempBonus){
						PlayerFunctions.AddPlayerTemperature(-1,false);
					}
				} 
			}else if(PlayerFunctions.GetPlayerTemperature() < 101){
				PlayerFunctions.AddPlayerTemperature(5,false);
			}else{
				PlayerFunctions.AddPlayerTemperature(-5,false);
			}
			
			nextTemperatureTick = Time.time + StatActiveSecsPerTick;
		}
		
		
		// While running, stamina drops by 2 each second, subject to the StaminaBonus roll, and
		// regeneration waits until 5 s after the latest drop. Once running stops,
		// nextDeductStaminaTime is cleared to 0 a single time.
		if( Time.time > nextDeductStaminaTime ){
			if(isRunning){
				if(Random.Range(0,100) > StaminaBonus){
					PlayerFunctions.AddPlayerStamina(-2);
				}
				nextDeductStaminaTime = Time.time + 1;
				
				nextAddStaminaTime = Time.time + 5;
			}else if(nextDeductStaminaTime != 0){
				nextDeductStaminaTime = 0;
			}
		}
		
		if(Time.time > nextAddStaminaTime && !isRunning){
			
			// Regen is 5 plus half the Stamina level using integer division, doubled when resting still.
			int addAmount = 5 + PlayerLevelFunctions.GetPlayerLevel("Stamina")/2;
			// At Stamina level 7 this gives 5 + 3 = 8 per 5 s, or 16 while resting still. The
			// StaminaBonus roll gates the gain as well.
			int resultant = addAmount;
			if( isRestingStill ){
				resultant = addAmount*2;
			}
			if(Random.Range(0,100) > StaminaBonus){
				PlayerFunctions.AddPlayerStamina(resultant);
			}
			
			nextAddStaminaTime = Time.time + 5;
		}
		
		// Check for radiation
		if( Time.time > nextRadationTick ){
			
			// Lower radiation values are worse, since a value below 1 costs health. In a radiated
			// area 2 is removed per 6 s tick, only on alternate ticks under resistance; elsewhere
			// 5 is restored per tick.
			if(IsInRadatedArea){
				if(isResistantToRadiationTime > Time.time){
					if(!radiationResistTick){
						radiationResistTick = true;
						if(Random.Range(0,100) > RadiationBonus){
							PlayerFunctions.AddPlayerRadiation(-2);
						}
					}else{
						radiationResistTick = false;
					}	
				}else{
					if(Random.Range(0,100) > RadiationBonus){
						PlayerFunctions.AddPlayerRadiation(-2);
					}
				} 
			}else{
				PlayerFunctions.AddPlayerRadiation(5);
			}
			
			// Once radiation is 99 or more, the next tick is parked at 100000000 s. Radiation then
			// stops changing until SetRadationStatus(true) reschedules it.
			if( PlayerFunctions.GetPlayerRadiation() < 99 ){
				nextRadationTick = Time.time + StatActiveSecsPerTick;
			}else{
				nextRadationTick = 100000000;
			}
		}
		
		// At zero radiation, an extra 10 health is lost every 45 s.
		if( Time.time > nextRadiationHealthTick && PlayerFunctions.GetPlayerRadiation() < 1 ){
			nextRadiationHealthTick = Time.time + StatSecsPerTick;
			PlayerFunctions.AddPlayerHealth(StatDeductPerTick);
		}
		
		
		// Check for health deduction or regain
		if( Time.time > nextHealthDeductTick ){
			// Every 5 s, any depleted stat or a temperature above 199 costs 10 health. Otherwise
			// health regains 1 plus a third of the Health level, e.g. 1 + 7/3 = 3 at level 7.
			nextHealthDeductTick = Time.time + 5;
			if( PlayerFunctions.GetPlayerHunger() < 1 || PlayerFunctions.GetPlayerThirst() < 1 || PlayerFunctions.GetPlayerTemperature() < 1 || PlayerFunctions.GetPlayerTemperature() > 199 || PlayerFunctions.GetPlayerRadiation() < 1 ){
				PlayerFunctions.AddPlayerHealth(StatDeductPerTick);
			}else{
				int addAmount = 1 + PlayerLevelFunctions.GetPlayerLevel("Health")/3;
				PlayerFunctions.AddPlayerHealth(addAmount);
			}
		}
		
		UIFunctions.UpdatePlayerProgressBars();
		
		if(playerTransform != null){
			CheckUpdatePlayerPos();
		}
	}
	
	/// <summary>
	/// Every 30 s the scene name, the player position, the camera's angle and, while boating, the
	/// boat's velocity are written and the storage is synced.
	/// </summary>
	public void CheckUpdatePlayerPos(){
		// nextUpdatePlayerPosTime starts at 0, so the first call saves at once. Camera.main must
		// carry an OrbitCamera, and while boating an object named ACTIVE_BOAT must exist.
		if( Time.time > nextUpdatePlayerPosTime ){
			nextUpdatePlayerPosTime = Time.time + secsPerUpdatePlayerPos;
			
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CurrentLoadingLevel", Application.loadedLevelName );
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "LastPlayerPosX", playerTransform.position.x );
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "LastPlayerPosY", playerTransform.position.y );
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "LastPlayerPosZ", playerTransform.position.z );
			OrbitCamera orbitCamera = Camera.main.GetComponent<OrbitCamera>();
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CamPitch", orbitCamera.Pitch );
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CamYaw", orbitCamera.Yaw );
			GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "CamDistance", orbitCamera.Distance );
			if(IsBoating){
				Vector3 boatVelocity = GameObject.Find("ACTIVE_BOAT").GetComponent<Rigidbody>().velocity;
				GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "VehicleVelocityX", boatVelocity.x );
				GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "VehicleVelocityY", boatVelocity.y );
				GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "VehicleVelocityZ", boatVelocity.z );
			}
			GameMemory.SyncStorage();
		}
	}
	
	/// <summary>
	/// Entering the cold schedules the first temperature drop 6 s later; leaving it does not touch
	/// the timer.
	/// </summary>
	public void SetTemperatureColdStatus(bool isInColdArea){
		IsInColdArea = isInColdArea;
		
		if(IsInColdArea)
		{
			nextTemperatureTick = Time.time + StatActiveSecsPerTick;
		}
	}
	
	/// <summary>
	/// A true argument schedules the next temperature tick 6 s ahead.
	/// </summary>
	public void SetTemperatureHotStatus(bool isInHotArea){
		isInHotArea = isInHotArea;
		
		if(isInHotArea)
		{
			nextTemperatureTick = Time.time + StatActiveSecsPerTick;
		}
	}
	
	/// <summary>
	/// A true argument restarts radiation ticks 6 s ahead, which also revives a timer parked by the
	/// 99 limit in FixedUpdate.
	/// </summary>
	public void SetRadationStatus(bool isInRadatedArea){
		IsInRadatedArea = isInRadatedArea;
		
		if(IsInRadatedArea){
			
			nextRadationTick = Time.time + StatActiveSecsPerTick;
		}
	}
	
	/// <summary>
	/// Starting to run delays the first stamina drop by 1 s. Stopping delays regeneration by 5 s
	/// and clears the drop timer.
	/// </summary>
	public void SetDeductingStam(bool _isDeducting){
		isRunning = _isDeducting;
		if(isRunning){
			nextDeductStaminaTime = Time.time + 1;
		}else{
			nextAddStaminaTime = Time.time + 5;
			nextDeductStaminaTime = 0;
		}
	}
	
	/// <summary>
	/// Starting to rest restarts the 5 s regeneration wait; the doubled rate applies from the next
	/// regeneration tick on.
	/// </summary>
	public void SetRestingStatus(bool _isResting){
		isRestingStill = _isResting;
		if(isRestingStill){
			nextAddStaminaTime = Time.time + 5;
		}
	}
	
	/// <summary>
	/// _time is an absolute Time.time end point. It is saved as a Unix time so that Start can reload
	/// what is left of it.
	/// </summary>
	public void StartRadResistance(float _time){
		RadiationActiveObject.SetActive(true);
		isResistantToRadiationTime = _time;
		// At Time.time 50 with _time 110, the stored end is the current Unix time plus 60.
		GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID,"CurrentRadResistTimeEnd",TimeFunctions.GetUnixTimestamp() + Mathf.RoundToInt(_time - Time.time));
		radResistActive = true;
	}
}
