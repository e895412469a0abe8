/*
 * Sets up a scene's ambience and status at Start: a first message shown once per game, the
 * radiation status on the player, and the ambience chosen by ResetSounds. When a Sky Dome with
 * TOD_Sky exists, FixedUpdate checks the sky hour every 30 seconds and switches between day and
 * night ambience. DayOrNight records the current phase so that each switch happens once.
 */
using UnityEngine;

public class WorldManager : MonoBehaviour {

    public string ItemToCollectWhenDigging;

    public bool IsDayNightWorldSound = false;
    public bool IsCaveSound = false;
    public bool IsRadatedWorld = false;
    public bool IsWindyWorld = false;
    public string[] TypesOfWeatherOnThisIsland;

    public AudioClip MainAmbienceDaySound;
    public AudioClip MainAmbienceNightSound;
    public AudioClip WindAmbience;
    public AudioClip CaveAmbience;
    public AudioClip SecondaryAmbienceSound;

    TOD_Sky sky;
    /// <summary>
    /// Stays empty when no sky is found, so neither branch in FixedUpdate ever matches.
    /// </summary>
    string DayOrNight = "";

    float nextCheckTime = 0f;

    void Start() {
        if (GameMemory.GetInt(CurrentGame.instance.CURRENT_GAME_ID, "GivenFirstMsg") == 0) {
            UIFunctions.DoStatusBarWarning("Where am I... Looks like I need to look for resources.");
            GameMemory.Set(CurrentGame.instance.CURRENT_GAME_ID, "GivenFirstMsg", 1);
        }



        GameObject.Find("_PlayerManager").GetComponent<Player>().SetRadationStatus(IsRadatedWorld);


        if (GameObject.Find("Sky Dome") != null) {
            sky = GameObject.Find("Sky Dome").GetComponent<TOD_Sky>();
            DayOrNight = "day";
        }


        ResetSounds();

        nextCheckTime = Time.time + 30f;
        
    }

    void FixedUpdate() {

        

        // Limits the day/night check to once every 30 seconds, however often FixedUpdate runs.
        if (nextCheckTime < Time.time) {

            if (sky != null) {

                if (DayOrNight == "day") {
                    //CHECK IF IT IS NIGHT
                    if (sky.Cycle.Hour > 18f || sky.Cycle.Hour < 6f) {
                        DayOrNight = "night";

                        SoundManager.Instance.FadeInOutMainAmbience(false, 30f);
                        SoundManager.Instance.SetSecondaryAmbience(MainAmbienceNightSound, 0.1f);
                    }

                }
                else if (DayOrNight == "night") {
                    // Hours exactly at 6 or 18 match neither test, so the phase holds at those
                    // values. For example, hour 19 turns day into night, and hour 12 turns night
                    // back into day.
                    if (sky.Cycle.Hour < 18f && sky.Cycle.Hour > 6f) {
                        DayOrNight = "day";
                        //CHANGE CLIP
                        SoundManager.Instance.FadeInOutMainAmbience(true, 30f);
                        SoundManager.Instance.SetMainAmbience(MainAmbienceDaySound, 0f);
                        SoundManager.Instance.FadeInOutSecondaryAmbience(false, 30f);
                    }
                }

            }


            nextCheckTime = Time.time + 30f;
        }
        
    }

    /// <summary>
    /// Main ambience comes from the first true flag among cave, day/night and windy; with none set
    /// it is left unchanged. The secondary constant sound plays at its stored volume only in
    /// radiated worlds and is set to 0 otherwise.
    /// </summary>
    public void ResetSounds() {
        
        if (IsCaveSound) {
            SoundManager.Instance.SetMainAmbience(CaveAmbience, GameMemory.GetFloat("", "AmbienceVolume"));
        }
        else if (IsDayNightWorldSound) {
            SoundManager.Instance.SetMainAmbience(MainAmbienceDaySound, GameMemory.GetFloat("", "AmbienceVolume"));
        }
        else if (IsWindyWorld) {
            SoundManager.Instance.SetMainAmbience(WindAmbience, GameMemory.GetFloat("", "AmbienceVolume"));
        }
        if (IsRadatedWorld) {
            SoundManager.Instance.SetConstantSound(SecondaryAmbienceSound, GameMemory.GetFloat("", "SecondaryAmbienceVolume"));
        }
        else {
            SoundManager.Instance.SetConstantSound(SecondaryAmbienceSound, 0f);
        }

    }

}
