/*
 * Picks random weather for the island and shows it by switching effect objects on a WeatherHolder.
 * The possible weather types come from the WorldManager. Every IntervalCheckWeatherTime seconds a
 * roll either starts a random type when the weather is clear, or returns to clear otherwise.
 * ChangeWeather does nothing until a holder is set, so FixedUpdate looks one up by name while the
 * field is null and rolls again once it is found.
 */
using UnityEngine;

public class WeatherController : MonoBehaviour
{
    public string CurrentWeather = "none";
    private float nextTimeCheckWeatherChange;
    public int PercentChanceToChangeWeather = 25;
    public int PercentChanceToChangeWeatherNormal = 80;
    public float IntervalCheckWeatherTime = 300;

    public GameObject CurrentWeatherHolder;

    /// <summary>
    /// True while the weather is clear; it decides which roll CheckAndChangeWeather makes.
    /// </summary>
    private bool CurrentWeatherNormal = true;

    private string[] currentIslandPotentialWeathers;

    private SettingsManager currentSettings;

    // Use this for initialization
    void Start()
    {
        currentIslandPotentialWeathers = GameObject.Find("_WorldManager").GetComponent<WorldManager>().TypesOfWeatherOnThisIsland;
        currentSettings = GameObject.Find("_SettingsManager").GetComponent<SettingsManager>();

        CheckAndChangeWeather();
    }
	void FixedUpdate()
    {
        // This lookup repeats every physics step until an object named WeatherHolder exists.
        if(CurrentWeatherHolder == null)
        {
            CurrentWeatherHolder = GameObject.Find("WeatherHolder");
            CheckAndChangeWeather();
        }

        if(Time.time > nextTimeCheckWeatherChange)
        {
            CheckAndChangeWeather();
        }
    }

    void CheckAndChangeWeather()
    {
        if (CurrentWeatherNormal)
        {
            // Random.Range(0, 100) yields 0 to 99, so with 25 the values 0 to 24 pass, a 25
            // percent chance.
            if (Random.Range(0, 100) < PercentChanceToChangeWeather)
            {
                // The int overload excludes the upper bound, so every index of the island's list
                // can be chosen and none falls outside it.
                string newWeather = currentIslandPotentialWeathers[Random.Range(0, currentIslandPotentialWeathers.Length)];
                ChangeWeather(newWeather);                
            }
        }
        else
        {
            // When the weather is not clear, an 80 percent roll by default returns it to clear.
            if(Random.Range(0,100) < PercentChanceToChangeWeatherNormal)
            {
                ChangeWeather("none");
            }
        }

        // Rescheduled whether or not the weather changed.
        nextTimeCheckWeatherChange = Time.time + IntervalCheckWeatherTime;
    }
    
    public void ChangeWeather(string weatherType)
    {
        if(CurrentWeatherHolder == null)
        {
            return;
        }

        // The particle setting is read without a game ID, so it applies across games; Off forces
        // clear weather.
        if (GameMemory.GetString(string.Empty, "ParticleSetting") == "Off")
            weatherType = "none";

        // Only none, rain, snow and sandstorm switch effects; any other name leaves the effects
        // and CurrentWeatherNormal as they were, but is still stored as CurrentWeather.
        if (weatherType == "none")
        {
            CurrentWeatherNormal = true;
            CurrentWeatherHolder.GetComponent<WeatherHolder>().WeatherRainPrefab.SetActive(false);
            CurrentWeatherHolder.GetComponent<WeatherHolder>().WeatherSnowPrefab.SetActive(false);
            CurrentWeatherHolder.GetComponent<WeatherHolder>().WeatherSandstormPrefab.SetActive(false);
        }
        else if (weatherType == "rain")
        {
            CurrentWeatherNormal = false;
            CurrentWeatherHolder.GetComponent<WeatherHolder>().WeatherRainPrefab.SetActive(true);
            CurrentWeatherHolder.GetComponent<WeatherHolder>().WeatherSnowPrefab.SetActive(false);
            CurrentWeatherHolder.GetComponent<WeatherHolder>().WeatherSandstormPrefab.SetActive(false);
        }
        else if (weatherType == "snow")
        {
            CurrentWeatherNormal = false;
            CurrentWeatherHolder.GetComponent<WeatherHolder>().WeatherRainPrefab.SetActive(false);
            CurrentWeatherHolder.GetComponent<WeatherHolder>().WeatherSnowPrefab.SetActive(true);
            CurrentWeatherHolder.GetComponent<WeatherHolder>().WeatherSandstormPrefab.SetActive(false);
        }
        else if (weatherType == "sandstorm")
        {
            CurrentWeatherNormal = false;
            CurrentWeatherHolder.GetComponent<WeatherHolder>().WeatherRainPrefab.SetActive(false);
            CurrentWeatherHolder.GetComponent<WeatherHolder>().WeatherSnowPrefab.SetActive(false);
            CurrentWeatherHolder.GetComponent<WeatherHolder>().WeatherSandstormPrefab.SetActive(true);
        }

        CurrentWeather = weatherType;
    }

}
