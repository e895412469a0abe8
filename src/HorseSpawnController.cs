/*
 * Spawns one horse per child spawner at start and keeps each horse's saved state as one string per
 * index in horses. Each entry reads taming,x,y,z in local coordinates. Index i maps to the
 * GameMemory key DeployedHorse_i and to the child named AnimalSpawner_Horse i. HorseStatController
 * overwrites its own entry, and every 60 seconds FixedUpdate copies the list back to GameMemory.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class HorseSpawnController : MonoBehaviour
{
    public GameObject CurrentHorseDisplayObject;

    private float nextUpdateTime;

    public List<string> horses = new List<string>();

    // Use this for initialization
    void Start ()
    {
        Transform allHorses = transform;
        nextUpdateTime = Time.time + 60f;

        // Children are looked up by index, so they must be named AnimalSpawner_Horse 0 up to
        // childCount minus one.
        for (int i = 0; i < allHorses.childCount; i++)
        {
            // If there is no saved record for this index, the horse spawns at the spawner's
            // position with taming 0 and that state is saved.
            if(GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "DeployedHorse_" + i) == string.Empty)
            {
                GameObject horseObj = allHorses.Find("AnimalSpawner_Horse " + i).GetComponent<MobSpawner>().ManualSpawnMob();

                int tamingValue = 0;
                float xpos = horseObj.transform.localPosition.x;
                float ypos = horseObj.transform.localPosition.y;
                float zpos = horseObj.transform.localPosition.z;

                // Invariant culture keeps the decimal point, so a comma locale adds no fields.
                string horseString = tamingValue.ToString() + "," + xpos.ToString(CultureInfo.InvariantCulture) + "," + ypos.ToString(CultureInfo.InvariantCulture) + "," + zpos.ToString(CultureInfo.InvariantCulture);

                GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "DeployedHorse_" + i, horseString);
                horses.Add(horseString);
            }
            else
            {
                GameObject horseObj = allHorses.Find("AnimalSpawner_Horse " + i).GetComponent<MobSpawner>().ManualSpawnMob();
                string currentSavedHorseData = GameMemory.GetString(CurrentGame.instance.CURRENT_GAME_ID, "DeployedHorse_" + i);
                // Field 0 is the taming value and fields 1 to 3 are the local position; for
                // example, 40,1.5,0,-3 puts the horse at (1.5, 0, -3) with taming 40.
                string[] currentStats = currentSavedHorseData.Split(',');

                horseObj.transform.localPosition = new Vector3(float.Parse(currentStats[1], CultureInfo.InvariantCulture), float.Parse(currentStats[2], CultureInfo.InvariantCulture), float.Parse(currentStats[3], CultureInfo.InvariantCulture));
                horseObj.GetComponent<HorseStatController>().TamingValue = int.Parse(currentStats[0]);
                // Entries are appended in index order, so horses[i] lines up with DeployedHorse_i
                // and with HorseStatController's myHorseID.
                horses.Add(currentSavedHorseData);

            }

            
        }

        
    }

    void FixedUpdate()
    {
        if(nextUpdateTime < Time.time)
        {
            nextUpdateTime = Time.time + 60;

            for(int i=0; i < horses.Count; i++)
            {
                // This only refreshes GameMemory's in-memory table; PlayerPrefs is written when
                // GameMemory syncs.
                GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "DeployedHorse_" + i, horses[i]);
            }
        }
    }
   
}
