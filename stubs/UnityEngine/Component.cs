// Stand-in for Unity's Component: a part attached to a GameObject, reaching its object, transform and sibling components.
using System;

namespace UnityEngine {

	public class Component : Object {

		internal GameObject owner;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner == null ? null : owner.transform; } }

		public string tag {
			get { return owner.tag; }
			set { owner.tag = value; }
		}

		/// <summary>
		/// With no owner, this stub keeps the name on the component itself; in Unity every
		/// component has a GameObject, whose name it shares.
		/// </summary>
		public override string name {
			get { return owner == null ? base.name : owner.name; }
			set {
				if (owner == null)
					base.name = value;
				else
					owner.name = value;
			}
		}

		public T GetComponent<T> () {
			return owner.GetComponent<T>();
		}

		public T GetComponentInChildren<T> () {
			return owner.GetComponentInChildren<T>();
		}

		public Component GetComponentInChildren (Type type) {
			return owner.GetComponentInChildren(type);
		}

		public Component[] GetComponentsInChildren (Type type) {
			return owner.GetComponentsInChildren(type);
		}

		public void BroadcastMessage (string methodName, SendMessageOptions options) {
			owner.BroadcastMessage(methodName, null, options);
		}

		public void BroadcastMessage (string methodName, object parameter, SendMessageOptions options) {
			owner.BroadcastMessage(methodName, parameter, options);
		}
	}
}
