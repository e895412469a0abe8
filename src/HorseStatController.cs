/*
 * Tracks one horse's taming value and position, and lets taming decay. Every 30 seconds
 * FixedUpdate writes taming,x,y,z into the HorseSpawnController's horses list at this horse's
 * index. Every sixth such tick it lowers TamingValue by one. At zero or below the horse roams
 * again, the rider is dismounted and the value resets to 0.
 */
using System.Globalization;
using UnityEngine;

public class HorseStatController : MonoBehaviour
{
    Transform myTransform;

    private float nextUpdateStatTime;

    public int myHorseID = -1;

    public int TamingValue;
    
    HorseSpawnController horseController;

    private int DEFAULT_TICKS_PER_HUNGER_DEDUCT = 6;
    private int ticksLeft;

    // Use this for initialization
    void Start ()
    {
        myTransform = transform;

        horseController = GameObject.Find("_HorseController").GetComponent<HorseSpawnController>();

        ticksLeft = DEFAULT_TICKS_PER_HUNGER_DEDUCT;

        string objName = myTransform.parent.name;
        string[] nameParts = objName.Split(' ');
        // The index comes from the parent spawner's name; for example, AnimalSpawner_Horse 3 split
        // on spaces gives 3.
        myHorseID = int.Parse(nameParts[1]);

        nextUpdateStatTime = Time.time + 30;
    }
	
	void FixedUpdate()
    {
        if(nextUpdateStatTime < Time.time)
        {
            nextUpdateStatTime = Time.time + 30;

            float xpos = myTransform.localPosition.x;
            float ypos = myTransform.localPosition.y;
            float zpos = myTransform.localPosition.z;

            string newHorseStatString = TamingValue.ToString() + "," + xpos.ToString(CultureInfo.InvariantCulture) + "," + ypos.ToString(CultureInfo.InvariantCulture) + "," + zpos.ToString(CultureInfo.InvariantCulture);

            horseController.horses[myHorseID] = newHorseStatString;

            ticksLeft--;

            // Six ticks of 30 seconds make one point per 180 seconds, so a value of 100 lasts
            // about 300 minutes.
            if(ticksLeft < 1)
            {
                ticksLeft = DEFAULT_TICKS_PER_HUNGER_DEDUCT;
                TamingValue--;

                if(TamingValue < 1)
                {
                    GetComponent<MobBrain>().DoesRoam = true;
                    GetComponent<HorseRideInteract>().TryGetOffHorse();
                    TamingValue = 0;
                }
            }
        }
    }

    
}
