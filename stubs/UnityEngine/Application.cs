// Stand-in for Unity's Application: the platform, the save folder, the loaded level and level loading, and opening web pages.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public static class Application {

		internal static readonly List<string> openedUrls = new List<string>();

		/// <summary>A desktop player unless the host says otherwise.</summary>
		public static RuntimePlatform platform { get; internal set; } = RuntimePlatform.WindowsPlayer;

		/// <summary>The folder PlayerPrefs keeps its file in; the host may point it elsewhere.</summary>
		public static string persistentDataPath { get; internal set; } =
			Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Game");

		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; } = string.Empty;

		/// <summary>Replaces the scene's objects with the named level at the end of the current frame.</summary>
		public static void LoadLevel (string name) {
			Scene.LoadLevel(name, null);
		}

		public static AsyncOperation LoadLevelAsync (string name) {
			AsyncOperation op = new AsyncOperation();
			Scene.LoadLevel(name, op);
			return op;
		}

		internal static bool quitRequested;

		/// <summary>Ends the player; here the host sees the request.</summary>
		public static void Quit () {
			quitRequested = true;
		}

		/// <summary>No browser here: the address is recorded for the host.</summary>
		public static void OpenURL (string url) {
			openedUrls.Add(url);
		}
	}
}
