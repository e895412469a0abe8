// Stand-in for Unity's Object: the base of everything the engine owns; a destroyed one compares equal to null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine {

	public class Object {

		private string objectName = string.Empty;
		internal bool destroyed;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>Destroys obj at the end of the frame; a GameObject takes its children and components with it.</summary>
		public static void Destroy (Object obj) {
			if (obj != null)
				Scene.QueueDestroy(obj);
		}

		public static Object Instantiate (Object original) {
			return Clone(original, null, null);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			return Clone(original, position, rotation);
		}

		public static bool operator == (Object a, Object b) {
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator != (Object a, Object b) { return !(a == b); }

		public static implicit operator bool (Object o) { return o != null; }

		/// <summary>
		/// In this stub a destroyed object's Equals(null) is false; Unity's Equals uses the same
		/// null test as ==, so there it is true.
		/// </summary>
		public override bool Equals (object other) { return ReferenceEquals(this, other); }

		public override int GetHashCode () { return RuntimeHelpers.GetHashCode(this); }

		public override string ToString () { return name + " (" + GetType().Name + ")"; }

		/// <summary>
		/// Copies original's whole GameObject tree: local transforms, active states, tags and every component with its
		/// fields. References into the copied tree point at the copies; the copy wakes at once.
		/// </summary>
		private static Object Clone (Object original, Vector3? position, Quaternion? rotation) {
			if (original == null)
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject;
			if (source == null && original is Component)
				source = ((Component)original).gameObject;
			// Anything that is neither a GameObject nor a Component is copied with
			// MemberwiseClone, so its arrays and lists stay shared with the original, unlike
			// Unity, which duplicates the object's serialized data.
			if (source == null) {
				Object copy = (Object)original.MemberwiseClone();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject root = CloneTree(source, null, map);
			root.name = source.name + "(Clone)";
			root.transform.localPosition = position ?? source.transform.position;
			root.transform.rotation = rotation ?? source.transform.rotation;
			foreach (KeyValuePair<Object, Object> pair in map) {
				if (pair.Key is Component && !(pair.Key is Transform))
					CopyFields((Component)pair.Key, (Component)pair.Value, map);
			}
			Scene.SyncTree(root);
			return map[original];
		}

		private static GameObject CloneTree (GameObject source, Transform parent, Dictionary<Object, Object> map) {
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.active = source.active;
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.CopyLocal(source.transform);
			if (parent != null)
				copy.transform.Attach(parent);
			foreach (Component c in source.components) {
				if (c is Transform)
					continue;
				Component cc = Scene.CreateComponent(c.GetType());
				copy.Attach(cc);
				map[c] = cc;
			}
			foreach (Transform child in source.transform.children)
				CloneTree(child.gameObject, copy.transform, map);
			return copy;
		}

		/// <summary>Copies the instance fields a component's own classes declare; the engine's bookkeeping in its base classes stays fresh.</summary>
		private static void CopyFields (Component source, Component copy, Dictionary<Object, Object> map) {
			if (source is Behaviour)
				((Behaviour)copy).isEnabled = ((Behaviour)source).isEnabled;
			// Every declared instance field is copied here, private and NonSerialized ones and
			// dictionaries included, unlike Unity, which copies only the fields it serializes and
			// leaves the rest at their initial values.
			for (Type t = source.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					f.SetValue(copy, CopyValue(f.GetValue(source), map));
			}
		}

		private static object CopyValue (object value, Dictionary<Object, Object> map) {
			if (value is Object) {
				Object mapped;
				return map.TryGetValue((Object)value, out mapped) ? mapped : value;
			}
			if (value is Array) {
				Array source = (Array)value;
				Array copy = Array.CreateInstance(source.GetType().GetElementType(), source.Length);
				for (int i = 0; i < source.Length; i++)
					copy.SetValue(CopyValue(source.GetValue(i), map), i);
				return copy;
			}
			if (value is IList && value.GetType().IsGenericType) {
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in (IList)value)
					copy.Add(CopyValue(item, map));
				return copy;
			}
			if (value is IDictionary && value.GetType().IsGenericType) {
				IDictionary copy = (IDictionary)Activator.CreateInstance(value.GetType());
				foreach (DictionaryEntry entry in (IDictionary)value)
					copy[CopyValue(entry.Key, map)] = CopyValue(entry.Value, map);
				return copy;
			}
			return value;
		}
	}
}
