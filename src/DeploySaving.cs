using System.Globalization;
using UnityEngine;

public class DeploySaving : MonoBehaviour {
	
	public int myID				= -1;
	public string ItemName;
	public bool DoesUpdateResaveOnTimer = false;
	//this is so we can do a timer on the resave. This is used for the crate that has games in it. Even though we've set the 
	//items to save on the game save, the game could crash inbetween game saves, and lose the items. So we resave every minute
	private float nextUpdateTime;
	// Use this for initialization
	void Start () {

		if(DoesUpdateResaveOnTimer){
			nextUpdateTime = Time.time+30;
		}
	}

	/// <summary>
	/// Record fields, split on '*': name, id, "x,y,z" position, quaternion text, custom param,
	/// level name.
	/// </summary>
	public void LoadDeploy(int _id){
		string curGameID = CurrentGame.instance.CURRENT_GAME_ID;
		string curDeployString = GameMemory.GetString(curGameID, "Deployed_"+_id.ToString());
		string[] tempDeployArr = curDeployString.Split('*');
		
		string[] tempPositionArr = tempDeployArr[2].Split(',');
		// Strips the brackets around the saved "x, y, z, w", leaving the four values to split on ','.
		string tempRot = tempDeployArr[3].TrimStart('(');
		tempRot = tempRot.TrimEnd(')');
		myID = int.Parse(tempDeployArr[1]);
		string[] tempRotArr = tempRot.Split(',');
		
		string customParm = tempDeployArr[4];
		
		transform.position = new Vector3(float.Parse(tempPositionArr[0], CultureInfo.InvariantCulture), float.Parse(tempPositionArr[1], CultureInfo.InvariantCulture), float.Parse(tempPositionArr[2], CultureInfo.InvariantCulture));
		transform.rotation = new Quaternion(float.Parse(tempRotArr[0], CultureInfo.InvariantCulture), float.Parse(tempRotArr[1], CultureInfo.InvariantCulture), float.Parse(tempRotArr[2], CultureInfo.InvariantCulture), float.Parse(tempRotArr[3], CultureInfo.InvariantCulture));
	
		if(customParm!=string.Empty){
			// The custom param is '~' separated. Its third field holds the crate contents.
			string[] tempCusParamArr = customParm.Split('~');
			string itemName = tempDeployArr[0];
			if(InventoryItemList.getItemClass(itemName).CanStoreItems){
				Item_Crate theCrateItem = GetComponent<Item_Crate>();
				theCrateItem.CrateItems = InventoryItemFunctions.ParseInventoryItemsFromString(tempCusParamArr[2]);
				theCrateItem.CrateID = myID;
				theCrateItem.RefreshCrate();
			}
		}
		
		int activeBoatID = GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "ActiveBoatID");
		if(activeBoatID == _id){
			transform.name = "READY_BOAT";
		}
		
		
		
	}
	

	public void SaveNewDeploy(string _param = ""){
		string curGameID = string.Empty;
		
		curGameID = CurrentGame.instance.CURRENT_GAME_ID;
		
		myID = GetNextAvailableID();
		Vector3 ppos=transform.position;
		Quaternion prot = transform.rotation;
		
		// The name and param must not contain '*', or LoadDeploy reads the wrong fields.
		GameMemory.Set(curGameID, "Deployed_"+myID.ToString(), ItemName+"*"+myID+"*"+string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}*({3}, {4}, {5}, {6})", ppos.x, ppos.y, ppos.z, prot.x, prot.y, prot.z, prot.w)+"*"+_param+"*"+Application.loadedLevelName);
	}
	
	public int ResaveDeploy(string _param){
		string curGameID = CurrentGame.instance.CURRENT_GAME_ID;
		Vector3 ppos=transform.position;
		Quaternion prot = transform.rotation;
		GameMemory.Set(curGameID, "Deployed_"+myID.ToString(), ItemName+"*"+myID+"*"+string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}*({3}, {4}, {5}, {6})", ppos.x, ppos.y, ppos.z, prot.x, prot.y, prot.z, prot.w)+"*"+_param+"*"+Application.loadedLevelName);
		return myID;
	}
	
	/// <summary>
	/// Blanks the slot instead of removing it, so loading skips it and GetNextAvailableID can reuse
	/// it.
	/// </summary>
	public void KillDeploy(){
		string curGameID = string.Empty;
		
		curGameID = CurrentGame.instance.CURRENT_GAME_ID;
		
		GameMemory.Set(curGameID, "Deployed_"+myID.ToString(), string.Empty);
	}
	
	/// <summary>
	/// Reuses the lowest empty slot. If none is empty, the loop ends at max+1 and the count grows
	/// by one.
	/// </summary>
	private int GetNextAvailableID(){
		string curGameID = string.Empty;
		
		curGameID = CurrentGame.instance.CURRENT_GAME_ID;
		
		int maxID;
		maxID=GameMemory.GetInt(curGameID, "MaxNumberItemsDeployed");
		int tempID=1;
		for(tempID=1; tempID<=maxID; tempID++)
		{
			
			if (GameMemory.GetString(curGameID, "Deployed_"+tempID.ToString())==string.Empty)
			{
				return tempID;
			}
		}
		GameMemory.Set(curGameID, "MaxNumberItemsDeployed", (GameMemory.GetInt(curGameID, "MaxNumberItemsDeployed")+1));
		return tempID;
	}
	
	void Update () {

		if(DoesUpdateResaveOnTimer){
			// Resaves every 30 seconds after a 30 second start delay, keeping the record's custom param.
			if(nextUpdateTime < Time.time){
				ResaveDeploy(GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "Deployed_"+myID.ToString()).Split('*')[4]);
				nextUpdateTime = Time.time+30;
			}
		}
	}
}
