using System.Collections.Generic;
using UnityEngine;

public class HorseSpawnController : MonoBehaviour
{
    public GameObject CurrentHorseDisplayObject;

    private float nextUpdateTime;

    /// <summary>
    /// Each entry is "taming,x,y,z" with local position, indexed by spawner number;
    /// HorseStatController overwrites by ID.
    /// </summary>
    public List<string> horses = new List<string>();

    // Use this for initialization
    void Start ()
    {
        Transform allHorses = transform;
        nextUpdateTime = Time.time + 60f;

        // Children must be named "AnimalSpawner_Horse N" with N matching the loop index, or Find
        // returns null.
        for (int i = 0; i < allHorses.childCount; i++)
        {
            // An empty saved value means this horse was never stored, so it starts wild at its
            // spawn point.
            if(GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "DeployedHorse_" + i) == string.Empty)
            {
                GameObject horseObj = allHorses.Find("AnimalSpawner_Horse " + i).GetComponent<MobSpawner>().ManualSpawnMob();

                int tamingValue = 0;
                float xpos = horseObj.transform.localPosition.x;
                float ypos = horseObj.transform.localPosition.y;
                float zpos = horseObj.transform.localPosition.z;

                // Float ToString follows the current culture; a comma decimal separator would add
                // fields and break the split on load.
                string horseString = tamingValue.ToString() + "," + xpos.ToString() + "," + ypos.ToString() + "," + zpos.ToString();

                GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "DeployedHorse_" + i, horseString);
                horses.Add(horseString);
            }
            else
            {
                GameObject horseObj = allHorses.Find("AnimalSpawner_Horse " + i).GetComponent<MobSpawner>().ManualSpawnMob();
                string currentSavedHorseData = GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "DeployedHorse_" + i);
                string[] currentStats = currentSavedHorseData.Split(',');

                // Fields are taming, then x, y, z.
                horseObj.transform.localPosition = new Vector3(float.Parse(currentStats[1]), float.Parse(currentStats[2]), float.Parse(currentStats[3]));
                horseObj.GetComponent<HorseStatController>().TamingValue = int.Parse(currentStats[0]);
                horses.Add(currentSavedHorseData);

            }

            
        }

        
    }

    void FixedUpdate()
    {
        if(nextUpdateTime < Time.time)
        {
            // Memory is updated every minute; persistence still waits for GameMemory.SyncStorage.
            nextUpdateTime = Time.time + 60;

            for(int i=0; i < horses.Count; i++)
            {
                GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "DeployedHorse_" + i, horses[i]);
            }
        }
    }
   
}
