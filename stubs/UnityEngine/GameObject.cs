// Stand-in for Unity's GameObject: a named, tagged object in the scene that holds a Transform and other components.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public sealed class GameObject : Object {

		internal bool active = true;
		/// <summary>True for a prefab the host registered: it and its children stay out of the scene.</summary>
		internal bool isAsset;
		internal readonly List<Component> components = new List<Component>();

		public GameObject () : this("New Game Object") {
		}

		public GameObject (string name) {
			this.name = name;
			transform = new Transform();
			Attach(transform);
			Scene.objects.Add(this);
		}

		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public string tag { get; set; } = "Untagged";

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get {
				if (destroyed || !active)
					return false;
				Transform parent = transform.parent;
				return parent == null ? !isAsset : parent.gameObject.activeInHierarchy;
			}
		}

		public void SetActive (bool value) {
			if (active == value)
				return;
			active = value;
			Scene.SyncTree(this);
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent(typeof(T));
		}

		/// <summary>The new component wakes at once when this object is active (Awake, then OnEnable).</summary>
		public Component AddComponent (Type componentType) {
			Component c = Scene.CreateComponent(componentType);
			Attach(c);
			Scene.Sync(c);
			return c;
		}

		internal void Attach (Component c) {
			c.owner = this;
			components.Add(c);
		}

		/// <summary>The first component that is a type, by its class, a base class or an interface.</summary>
		public Component GetComponent (Type type) {
			foreach (Component c in components) {
				if (type.IsInstanceOfType(c))
					return c;
			}
			return null;
		}

		public T GetComponent<T> () {
			foreach (Component c in components) {
				if (c is T)
					return (T)(object)c;
			}
			return default(T);
		}

		/// <summary>Searches this object, then its children depth first; only active objects count.</summary>
		public T GetComponentInChildren<T> () {
			List<Component> found = new List<Component>();
			Collect(typeof(T), found, true);
			return found.Count > 0 ? (T)(object)found[0] : default(T);
		}

		public Component GetComponentInChildren (Type type) {
			List<Component> found = new List<Component>();
			Collect(type, found, true);
			return found.Count > 0 ? found[0] : null;
		}

		public Component[] GetComponentsInChildren (Type type) {
			List<Component> found = new List<Component>();
			Collect(type, found, false);
			return found.ToArray();
		}

		private void Collect (Type type, List<Component> found, bool firstOnly) {
			if (!activeInHierarchy)
				return;
			foreach (Component c in components) {
				if (type.IsInstanceOfType(c)) {
					found.Add(c);
					if (firstOnly)
						return;
				}
			}
			foreach (Transform child in transform.children) {
				child.gameObject.Collect(type, found, firstOnly);
				if (firstOnly && found.Count > 0)
					return;
			}
		}

		public void SendMessage (string methodName) {
			SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage (string methodName, object value) {
			SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		}

		/// <summary>Calls every method called methodName on this object's scripts, private ones included.</summary>
		public void SendMessage (string methodName, object value, SendMessageOptions options) {
			bool received = activeInHierarchy && Messages.Send(this, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Messages.NoReceiver(this, methodName);
		}

		public void BroadcastMessage (string methodName, SendMessageOptions options) {
			BroadcastMessage(methodName, null, options);
		}

		/// <summary>SendMessage to this object and all its active descendants.</summary>
		public void BroadcastMessage (string methodName, object parameter, SendMessageOptions options) {
			if (!Broadcast(methodName, parameter) && options == SendMessageOptions.RequireReceiver)
				Messages.NoReceiver(this, methodName);
		}

		private bool Broadcast (string methodName, object parameter) {
			if (!activeInHierarchy)
				return false;
			bool received = Messages.Send(this, methodName, parameter);
			foreach (Transform child in transform.children.ToArray())
				received |= child.gameObject.Broadcast(methodName, parameter);
			return received;
		}

		/// <summary>The first active object with this name, or the one at the end of a path such as "Panel/Button"; a leading "/" anchors it at the root.</summary>
		public static GameObject Find (string name) {
			string[] path = name.TrimStart('/').Split('/');
			foreach (GameObject go in Scene.objects) {
				if (go.name != path[path.Length - 1] || !go.activeInHierarchy)
					continue;
				Transform t = go.transform;
				int i = path.Length - 1;
				while (i >= 0 && t != null && t.name == path[i]) {
					t = t.parent;
					i--;
				}
				if (i < 0 && (t == null || !name.StartsWith("/")))
					return go;
			}
			return null;
		}

		public static GameObject FindWithTag (string tag) {
			foreach (GameObject go in Scene.objects) {
				if (go.tag == tag && go.activeInHierarchy)
					return go;
			}
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in Scene.objects) {
				if (go.tag == tag && go.activeInHierarchy)
					found.Add(go);
			}
			return found.ToArray();
		}
	}
}
