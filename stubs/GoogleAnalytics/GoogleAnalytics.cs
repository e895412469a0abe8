// Stand-in for the Google Analytics plug-in: remembers the screens it is told about and sends nothing.
using System.Collections.Generic;
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour {

	public static GoogleAnalytics instance;

	/// <summary>Every screen logged, oldest first.</summary>
	public List<string> LoggedScreens = new List<string>();

	public string LastScreen {
		get { return LoggedScreens.Count > 0 ? LoggedScreens[LoggedScreens.Count - 1] : null; }
	}

	void Awake () {
		instance = this;
	}

	public void LogScreen (string title) {
		LoggedScreens.Add(title);
	}
}
