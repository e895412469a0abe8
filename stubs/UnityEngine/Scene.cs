// Engine internals (no Unity counterpart): the objects of the running scene, the frame loop, end-of-frame destroys and level loads.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine {

	internal static class Scene {

		/// <summary>Every live GameObject, registered prefabs included, in creation order.</summary>
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly Dictionary<string, (int index, Action builder)> levels = new Dictionary<string, (int, Action)>();
		private static readonly List<Object> pendingDestroys = new List<Object>();
		private static string pendingLevel;
		private static AsyncOperation pendingLoad;
		private static bool inFrame;
		/// <summary>While above zero, scripts added to objects wait to wake until the whole scene is built.</summary>
		private static int building;
		private static double time;
		private static double fixedBacklog;

		internal static Component CreateComponent (Type type) {
			if (type == typeof(Transform) || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
				throw new ArgumentException("Cannot add a component of type " + type.Name);
			if (type.GetConstructor(Type.EmptyTypes) == null)
				return (Component)RuntimeHelpers.GetUninitializedObject(type);
			return (Component)Activator.CreateInstance(type);
		}

		/// <summary>Brings a script's state in line with its object: Awake the first time the object is active, then OnEnable or OnDisable as it turns on or off.</summary>
		internal static void Sync (Component c) {
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null || building > 0 || mb.destroyed)
				return;
			if (!mb.awoken && mb.gameObject.activeInHierarchy) {
				mb.awoken = true;
				Messages.Call(mb, "Awake");
			}
			bool on = mb.awoken && mb.isEnabled && !mb.destroyed && mb.gameObject.activeInHierarchy;
			if (on && !mb.live) {
				mb.live = true;
				Messages.Call(mb, "OnEnable");
			} else if (!on && mb.live) {
				mb.live = false;
				Messages.Call(mb, "OnDisable");
			}
		}

		internal static void SyncTree (GameObject go) {
			if (building > 0 || go == null)
				return;
			foreach (Component c in go.components.ToArray())
				Sync(c);
			foreach (Transform child in go.transform.children.ToArray())
				SyncTree(child.gameObject);
		}

		/// <summary>Runs builder as a scene is loaded: the scripts it adds wake only after it has returned.</summary>
		internal static void Build (Action builder) {
			building++;
			try {
				builder();
			} finally {
				building--;
			}
			if (building == 0) {
				foreach (GameObject go in objects.ToArray()) {
					foreach (Component c in go.components.ToArray())
						Sync(c);
				}
			}
		}

		/// <summary>
		/// One frame: FixedUpdate as many times as whole fixed steps (Time.fixedDeltaTime) fit the time elapsed, then
		/// Update, LateUpdate and OnGUI, each script's Start before its first update; destroys and a level load last.
		/// </summary>
		internal static void Step (float deltaTime) {
			inFrame = true;
			try {
				time += deltaTime;
				Time.time = (float)time;
				Time.frameCount++;
				fixedBacklog += deltaTime;
				while (fixedBacklog >= Time.fixedDeltaTime - 1e-6) {
					fixedBacklog -= Time.fixedDeltaTime;
					Time.deltaTime = Time.fixedDeltaTime;
					RunStarts();
					Run("FixedUpdate");
				}
				Time.deltaTime = deltaTime;
				RunStarts();
				Run("Update");
				Run("LateUpdate");
				Run("OnGUI");
				EndFrame();
			} finally {
				inFrame = false;
				Input.EndFrame();
			}
		}

		private static List<MonoBehaviour> ActiveScripts () {
			List<MonoBehaviour> scripts = new List<MonoBehaviour>();
			foreach (GameObject go in objects) {
				if (!go.activeInHierarchy)
					continue;
				foreach (Component c in go.components) {
					if (c is MonoBehaviour)
						scripts.Add((MonoBehaviour)c);
				}
			}
			return scripts;
		}

		private static void RunStarts () {
			foreach (MonoBehaviour mb in ActiveScripts()) {
				if (!mb.started && mb.live && !mb.destroyed && mb.gameObject.activeInHierarchy) {
					mb.started = true;
					Messages.Call(mb, "Start");
				}
			}
		}

		private static void Run (string message) {
			foreach (MonoBehaviour mb in ActiveScripts()) {
				if (mb.started && mb.live && !mb.destroyed && mb.gameObject.activeInHierarchy)
					Messages.Call(mb, message);
			}
		}

		internal static void QueueDestroy (Object obj) {
			if (!pendingDestroys.Contains(obj))
				pendingDestroys.Add(obj);
		}

		private static void EndFrame () {
			DestroyPending();
			if (pendingLevel != null) {
				string name = pendingLevel;
				AsyncOperation op = pendingLoad;
				pendingLevel = null;
				pendingLoad = null;
				Load(name, op);
			}
		}

		private static void DestroyPending () {
			while (pendingDestroys.Count > 0) {
				Object obj = pendingDestroys[0];
				pendingDestroys.RemoveAt(0);
				if (obj.destroyed)
					continue;
				if (obj is GameObject) {
					GameObject go = (GameObject)obj;
					go.transform.Detach();
					DestroyTree(go);
				} else if (obj is Component && !(obj is Transform)) {
					DestroyComponent((Component)obj);
					((Component)obj).gameObject.components.Remove((Component)obj);
				} else if (!(obj is Transform)) {
					obj.destroyed = true;
				}
			}
		}

		private static void DestroyTree (GameObject go) {
			foreach (Transform child in go.transform.children.ToArray())
				DestroyTree(child.gameObject);
			foreach (Component c in go.components.ToArray())
				DestroyComponent(c);
			go.destroyed = true;
			objects.Remove(go);
		}

		private static void DestroyComponent (Component c) {
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null) {
				if (mb.live) {
					mb.live = false;
					Messages.Call(mb, "OnDisable");
				}
				if (mb.awoken)
					Messages.Call(mb, "OnDestroy");
			}
			c.destroyed = true;
		}

		/// <summary>A script's LoadLevel waits for the end of the frame; the host's happens at once.</summary>
		internal static void LoadLevel (string name, AsyncOperation op) {
			if (inFrame) {
				pendingLevel = name;
				pendingLoad = op;
			} else {
				Load(name, op);
			}
		}

		/// <summary>Destroys the scene's objects (not the registered prefabs) and builds the level through its registered builder; an unknown level is empty.</summary>
		private static void Load (string name, AsyncOperation op) {
			DestroyPending();
			foreach (GameObject go in objects.ToArray()) {
				if (!go.destroyed && go.transform.parent == null && !go.isAsset)
					DestroyTree(go);
			}
			DestroyPending();
			(int index, Action builder) level;
			bool known = levels.TryGetValue(name, out level);
			Application.loadedLevel = known ? level.index : -1;
			Application.loadedLevelName = name;
			if (known && level.builder != null)
				Build(level.builder);
			if (op != null) {
				op.isDone = true;
				op.progress = 1f;
			}
		}

		/// <summary>Forgets every object, without calling the scripts, and returns time to zero.</summary>
		internal static void Reset () {
			foreach (GameObject go in objects) {
				go.destroyed = true;
				foreach (Component c in go.components)
					c.destroyed = true;
			}
			objects.Clear();
			levels.Clear();
			pendingDestroys.Clear();
			pendingLevel = null;
			pendingLoad = null;
			building = 0;
			time = 0;
			fixedBacklog = 0;
			Time.time = 0f;
			Time.deltaTime = 0f;
			Time.frameCount = 0;
		}
	}
}
