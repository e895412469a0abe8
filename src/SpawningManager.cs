/*
 * Chooses where the player appears when a scene starts, using positions saved per game in
 * GameMemory. The priority is a one-time return position, then the last position, then the slept
 * position, then an override position, then a random spawn point. A zero vector counts as no saved
 * position. It also restores the orbit camera's pitch, yaw and distance. If no Player-tagged
 * object exists at Start, the position is stored and Update applies it once one appears.
 */
using UnityEngine;

public class SpawningManager : MonoBehaviour {

	/// <summary>
	/// GetRandomSpawnPoint reads only the first four entries, so at least four are needed.
	/// </summary>
	public Transform[] SpawnPoints;
    /// <summary>
    /// Makes sure the player is positioned once, either in Start or in a later Update.
    /// </summary>
    private bool hasSetPlayerPos = false;
    private Vector3 newSpawnPoint;

	//Use this for initialization
	void Start () {
        float lastPosX = GameMemory.GetFloat(CurrentGame.instance.CURRENT_GAME_ID, "LastPlayerPosX");
        float lastPosY = GameMemory.GetFloat(CurrentGame.instance.CURRENT_GAME_ID, "LastPlayerPosY");
        float lastPosZ = GameMemory.GetFloat(CurrentGame.instance.CURRENT_GAME_ID, "LastPlayerPosZ");

        Vector3 PlayerLastPos = new Vector3(lastPosX, lastPosY, lastPosZ);

        float returnPosX = GameMemory.GetFloat(CurrentGame.instance.CURRENT_GAME_ID, "PlayerReturnBkPosX");
        float returnPosY = GameMemory.GetFloat(CurrentGame.instance.CURRENT_GAME_ID, "PlayerReturnBkPosY");
        float returnPosZ = GameMemory.GetFloat(CurrentGame.instance.CURRENT_GAME_ID, "PlayerReturnBkPosZ");

        Vector3 PlayerReturnBkPos = new Vector3(returnPosX, returnPosY, returnPosZ);

        float sleptPosX = GameMemory.GetFloat(CurrentGame.instance.CURRENT_GAME_ID, "PlayerSleptPosX");
        float sleptPosY = GameMemory.GetFloat(CurrentGame.instance.CURRENT_GAME_ID, "PlayerSleptPosY");
        float sleptPosZ = GameMemory.GetFloat(CurrentGame.instance.CURRENT_GAME_ID, "PlayerSleptPosZ");

        Vector3 PlayerSleptPos = new Vector3(sleptPosX, sleptPosY, sleptPosZ);

        Vector3 SpawnPoint = Vector3.zero;

        // The return position is used once: it is zeroed and synced straight away so that later
        // loads fall through to the other sources.
        if (PlayerReturnBkPos != Vector3.zero) {
            SpawnPoint = PlayerReturnBkPos;

            GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "PlayerReturnBkPosX", 0.0f);
            GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "PlayerReturnBkPosY", 0.0f);
            GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "PlayerReturnBkPosZ", 0.0f); 

            GameMemory.SyncStorage();
        }
        else if (PlayerLastPos != Vector3.zero) {
            SpawnPoint = PlayerLastPos;
        }
        else if (PlayerSleptPos != Vector3.zero) {
            // When the stored loading level differs from the current scene, the loading screen is
            // requested, but this method still goes on to compute and apply the spawn point.
            if (GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "CurrentLoadingLevel") != Application.loadedLevelName) {
                Application.LoadLevel("LoadingScreen");
            }
            SpawnPoint = PlayerSleptPos;
        }
        else {
            // Only a stored flag of exactly 1 enables the override.
            if (CheckIfSpawnLocationOverrided()) {
                if (GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "CurrentLoadingLevel") != Application.loadedLevelName) {
                    Application.LoadLevel("LoadingScreen");
                }
                
                float overridePosX = GameMemory.GetFloat(CurrentGame.instance.CURRENT_GAME_ID, "OverridedSpawnPosX");
                float overridePosY = GameMemory.GetFloat(CurrentGame.instance.CURRENT_GAME_ID, "OverridedSpawnPosY");
                float overridePosZ = GameMemory.GetFloat(CurrentGame.instance.CURRENT_GAME_ID, "OverridedSpawnPosZ");

                SpawnPoint = new Vector3(overridePosX, overridePosY, overridePosZ);
                
            }
            else {
                SpawnPoint = GetRandomSpawnPoint();
            }
            
        }

        //SET THE LAST ROTATION POSITION OF THE CAMERA
        float pCamYaw = GameMemory.GetFloat(CurrentGame.instance.CURRENT_GAME_ID, "CamYaw");
        float pCamPitch = GameMemory.GetFloat(CurrentGame.instance.CURRENT_GAME_ID, "CamPitch");
        float pCamDistance = GameMemory.GetFloat(CurrentGame.instance.CURRENT_GAME_ID, "CamDistance");

        // The camera values are restored whichever spawn source was chosen.
        Camera.main.GetComponent<OrbitCamera>().SetValues(pCamPitch, pCamYaw, pCamDistance);

        //SET THE PLAYERS LOCATION
        if (GameObject.FindWithTag("Player") != null) {
            hasSetPlayerPos = true;
            GameObject.FindWithTag("Player").transform.position = SpawnPoint;
        }
        else {
            newSpawnPoint = SpawnPoint;
        }
	}

    void Update() {
        // Polls every frame until a Player-tagged object exists, then moves it once.
        if (!hasSetPlayerPos && GameObject.FindWithTag("Player") != null) {
            hasSetPlayerPos = true;
            GameObject.FindWithTag("Player").transform.position = newSpawnPoint;
        }
    }

	private Vector3 GetRandomSpawnPoint() {
		// Integer Random.Range gives 0 to 3.
		int spawnPointIndex = Random.Range(0, 4);
		return SpawnPoints[spawnPointIndex].position;
	}

    private bool CheckIfSpawnLocationOverrided() {
        if (GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "OverrideSpawnLocation") == 1) {
            return true;
        }
        return false;
    }
	

}
