using UnityEngine;

public class DeployManager : MonoBehaviour {

	void Awake () 
	{

	}

	void Start () 
	{
		LoadScene ();
	}

	void LoadScene () 
	{
		string gameID = CurrentGame.instance.CURRENT_GAME_ID;

		int itemCnt = GameMemory.GetInt (gameID, "MaxNumberItemsDeployed");
		if (itemCnt<1){
			return;
		}

		// IDs run from 1 up to and including the stored count. Slots emptied by KillDeploy hold an
		// empty string and are skipped.
		for(int i=1; i<=itemCnt; i++){
			//if our deployed object is not empty
			if(GameMemory.GetString(gameID, "Deployed_"+i.ToString())!=string.Empty){
				//if deployed object is not empty, check to see if this object is for this level, or for all levels (like a boat)
				if(GameMemory.GetString(gameID, "Deployed_"+i.ToString()).Split('*')[5] == Application.loadedLevelName || GameMemory.GetString(gameID, "Deployed_"+i.ToString()).Split('*')[0] == "Wooden boat"){
					string[] data = GameMemory.GetString(gameID, "Deployed_"+i.ToString()).Split('*');
					GameObject go = (GameObject)Instantiate(Resources.Load("Prefabs/Deployed/Deployed_"+data[0], typeof(GameObject)));
					
					if(data[0] == "Wooden boat"){
						// For the boat, DeploySaving lives on the "Boatx" child, not on the prefab
						// root.
						go = go.transform.FindChild("Boatx").gameObject;
					}					
					go.GetComponent<DeploySaving>().LoadDeploy(int.Parse(data[1]));
				}
			}
		}
	}
}
