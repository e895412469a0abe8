// The host's side of the engine stand-in (no Unity counterpart): reset, scenes and prefabs, frames, and the player's input.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public static class EngineHost {

		/// <summary>Forgets all objects, scenes and prefabs; time, input, level and platform start over; PlayerPrefs reads its file again.</summary>
		public static void Reset () {
			Scene.Reset();
			Resources.prefabs.Clear();
			Resources.placeholders.Clear();
			Input.Clear();
			PlayerPrefs.DropCache();
			Application.platform = RuntimePlatform.WindowsPlayer;
			Application.loadedLevel = 0;
			Application.loadedLevelName = string.Empty;
			Application.openedUrls.Clear();
			Application.quitRequested = false;
			Physics.gravity = new Vector3(0f, -9.81f, 0f);
			Time.fixedDeltaTime = 0.02f;
			GUI.color = Color.white;
			Screen.SetResolution(1280, 720, false);
			Screen.lockCursor = false;
			QualitySettings.currentLevel = QualityLevel.Good;
			RenderSettings.fog = false;
		}

		/// <summary>builder makes the level's objects; their scripts wake (Awake, OnEnable) after it returns, as in a loaded scene.</summary>
		public static void RegisterScene (string name, int buildIndex, Action builder) {
			Scene.levels[name] = (buildIndex, builder);
		}

		/// <summary>
		/// Makes prefab (and its children) an asset that Resources.Load returns for path: outside the scene, so Find does
		/// not see it and its scripts never run. Register it before adding scripts, or build it inactive, so they don't wake.
		/// </summary>
		public static void RegisterPrefab (string path, GameObject prefab) {
			prefab.isAsset = true;
			prefab.transform.parent = null;
			prefab.active = true;
			Scene.SyncTree(prefab);
			Resources.prefabs[path] = prefab;
		}

		/// <summary>Runs builder as a scene is built: the scripts it adds wake only when it has returned.</summary>
		public static void Build (Action builder) {
			Scene.Build(builder);
		}

		/// <summary>Loads a level at once, as Application.LoadLevel does at the end of a frame.</summary>
		public static void LoadLevel (string name) {
			Application.LoadLevel(name);
		}

		/// <summary>One frame of deltaTime seconds.</summary>
		public static void Step (float deltaTime = 0.02f) {
			Scene.Step(deltaTime);
		}

		public static void Run (float seconds, float deltaTime = 0.02f) {
			for (int frames = (int)Math.Round(seconds / deltaTime); frames > 0; frames--)
				Scene.Step(deltaTime);
		}

		public static string persistentDataPath {
			get { return Application.persistentDataPath; }
			set {
				Application.persistentDataPath = value;
				PlayerPrefs.DropCache();
			}
		}

		public static RuntimePlatform platform {
			get { return Application.platform; }
			set { Application.platform = value; }
		}

		/// <summary>The scene's live objects (registered prefabs left out), in creation order.</summary>
		public static IEnumerable<GameObject> Objects {
			get {
				foreach (GameObject go in Scene.objects.ToArray())
					if (!go.isAsset && go != null)
						yield return go;
			}
		}

		/// <summary>Every address Application.OpenURL was given, oldest first.</summary>
		public static IReadOnlyList<string> OpenedUrls { get { return Application.openedUrls; } }

		/// <summary>True once a script has called Application.Quit.</summary>
		public static bool QuitRequested { get { return Application.quitRequested; } }

		public static void SetMousePosition (Vector3 position) { Input.mousePosition = position; }
		public static void PressMouse (int button = 0) { Input.SetMouseButton(button, true); }
		public static void ReleaseMouse (int button = 0) { Input.SetMouseButton(button, false); }
		public static void PressKey (KeyCode key) { Input.SetKey(key, true); }
		public static void ReleaseKey (KeyCode key) { Input.SetKey(key, false); }
		/// <summary>A key by Unity's name for it, such as "escape" or "f".</summary>
		public static void PressKey (string name) { Input.SetKey(name, true); }
		public static void ReleaseKey (string name) { Input.SetKey(name, false); }
		public static void SetButton (string buttonName, bool pressed) { Input.SetButton(buttonName, pressed); }
		public static void SetAxis (string axisName, float value) { Input.SetAxis(axisName, value); }
		/// <summary>The touches of the next frame only.</summary>
		public static void SetTouches (params Touch[] touches) { Input.SetTouches(touches); }

		/// <summary>A left click at screenPosition: pressed in one frame, released in the next.</summary>
		public static void ClickAt (Vector3 screenPosition) {
			SetMousePosition(screenPosition);
			PressMouse(0);
			Step();
			ReleaseMouse(0);
			Step();
		}

		/// <summary>A left click in the centre of element's screen rectangle.</summary>
		public static void Click (GUIElement element) {
			Rect r = element.GetScreenRect();
			ClickAt(new Vector3(r.x + r.width / 2f, r.y + r.height / 2f, 0f));
		}
	}
}
