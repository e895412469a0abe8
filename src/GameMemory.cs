using UnityEngine;
using System.Collections.Generic;

public class GameMemory : MonoBehaviour {

	// Store key/value pairs in a dictionary for performance reasons

	/// <summary>
	/// Keys are the variable name plus a space and the game ID, e.g. "PlayerLevel 7" for game "7".
	/// </summary>
	public static Dictionary <string, string> stringVariables = new Dictionary<string, string>();
	public static Dictionary <string, int> intVariables = new Dictionary<string, int>();
	public static Dictionary <string, float> floatVariables = new Dictionary<string, float>();

    // Every so often, sync stuff from memory to player prefs

    private float nextSyncTime;

    void Start()
    {
        nextSyncTime = Time.time + 10;
    }

    // New version of set, appends string so variables are unique to the game
    public static void Set(string currentGameID, string _variableName, string _value)
    {
        // An empty game ID leaves the name unsuffixed, making the value shared by all games.
        if(currentGameID != string.Empty)
            _variableName = _variableName + " " + currentGameID;

        if (stringVariables.ContainsKey(_variableName))
        {
            stringVariables[_variableName] = _value;
        }
        else
        {
            stringVariables.Add(_variableName, _value);
        }
    }

    // New version of set, appends string so variables are unique to the game
    public static void Set(string currentGameID, string _variableName, int _value)
    {
        if (currentGameID != string.Empty)
            _variableName = _variableName + " " + currentGameID;

        if (intVariables.ContainsKey(_variableName))
        {
            intVariables[_variableName] = _value;
        }
        else
        {
            intVariables.Add(_variableName, _value);

        }
    }

    // New version of set, appends string so variables are unique to the game
    public static void Set(string currentGameID, string _variableName, float _value)
    {
        if (currentGameID != string.Empty)
            _variableName = _variableName + " " + currentGameID;

        if (floatVariables.ContainsKey(_variableName))
        {
            floatVariables[_variableName] = _value;
        }
        else
        {
            floatVariables.Add(_variableName, _value);

        }

    }


    // Getters add the gameID to the var name the same way Set() does
    public static string GetString(string currentGameID, string _variableName)
    {
        if (currentGameID != string.Empty)
            _variableName = _variableName + " " + currentGameID;

        string returnString;

        if (stringVariables.TryGetValue(_variableName, out returnString))
        {

            return returnString;

        }
        else
        {
            // A missing preference is cached as an empty string or zero, so later reads skip
            // PlayerPrefs; Set afterwards overwrites the cache.
            returnString = PlayerPrefs.GetString(_variableName);
            stringVariables.Add(_variableName, returnString);
            return returnString;

        }
        

    }
    // Getters add the gameID to the var name the same way Set() does
    public static int GetInt(string currentGameID, string _variableName)
    {
        if (currentGameID != string.Empty)
            _variableName = _variableName + " " + currentGameID;

        int returnInt;

        if (intVariables.TryGetValue(_variableName, out returnInt))
        {

            return returnInt;

        }
        else
        {
            // Missing ints read as 0, which callers treat as unset.
            returnInt = PlayerPrefs.GetInt(_variableName);
            intVariables.Add(_variableName, returnInt);
            return returnInt;

        }


    }
    // Getters add the gameID to the var name the same way Set() does
    public static float GetFloat(string currentGameID, string _variableName)
    {
        if (currentGameID != string.Empty)
            _variableName = _variableName + " " + currentGameID;

        float returnFloat;

        if (floatVariables.TryGetValue(_variableName, out returnFloat))
        {

            return returnFloat;

        }
        else
        {
            returnFloat = PlayerPrefs.GetFloat(_variableName);
            floatVariables.Add(_variableName, returnFloat);
            return returnFloat;

        }


    }


    void Update()
    {
        // When needed
        if(Time.time > nextSyncTime)
        {
            // Only runs while a GameMemory component is active; unsynced changes are lost on quit
            // unless SyncStorage is called.
            SyncStorage();
            nextSyncTime = Time.time + 60;
        }
    }


    /// <summary>
    /// Copies every cached value, including defaults cached on read, into PlayerPrefs; it does not
    /// call PlayerPrefs.Save.
    /// </summary>
    public static void SyncStorage()
    {
        foreach (KeyValuePair<string, string> entry in stringVariables)
        {

            PlayerPrefs.SetString(entry.Key, entry.Value);

        }
        foreach (KeyValuePair<string, int> entry in intVariables)
        {

            PlayerPrefs.SetInt(entry.Key, entry.Value);

        }

        foreach (KeyValuePair<string, float> entry in floatVariables)
        {

            PlayerPrefs.SetFloat(entry.Key, entry.Value);

        }

    }

}
