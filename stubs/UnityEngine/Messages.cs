// Engine internals (no Unity counterpart): finds the scripts' message methods by name and calls them.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	internal static class Messages {

		private const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		private static readonly Dictionary<(Type, string), MethodInfo[]> cache = new Dictionary<(Type, string), MethodInfo[]>();

		/// <summary>The methods called name in type and its base classes, the most derived first.</summary>
		private static MethodInfo[] Lookup (Type type, string name) {
			MethodInfo[] methods;
			if (!cache.TryGetValue((type, name), out methods)) {
				List<MethodInfo> found = new List<MethodInfo>();
				for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType) {
					foreach (MethodInfo m in t.GetMethods(Declared)) {
						if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition)
							found.Add(m);
					}
				}
				methods = found.ToArray();
				cache[(type, name)] = methods;
			}
			return methods;
		}

		/// <summary>Calls a parameterless message such as Awake or Update; exceptions reach the caller.</summary>
		internal static void Call (MonoBehaviour target, string name) {
			foreach (MethodInfo m in Lookup(target.GetType(), name)) {
				if (m.GetParameters().Length == 0) {
					m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
					return;
				}
			}
		}

		/// <summary>Calls methodName on each script of go, with value when the method takes one argument; true when any script had it.</summary>
		internal static bool Send (GameObject go, string methodName, object value) {
			bool received = false;
			foreach (Component c in go.components.ToArray()) {
				if (!(c is MonoBehaviour) || c.destroyed)
					continue;
				MethodInfo chosen = null;
				foreach (MethodInfo m in Lookup(c.GetType(), methodName)) {
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 1 && (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value))) {
						chosen = m;
						break;
					}
					if (ps.Length == 0 && chosen == null)
						chosen = m;
				}
				if (chosen == null)
					continue;
				received = true;
				object[] args = chosen.GetParameters().Length == 1 ? new object[] { value } : null;
				chosen.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
			return received;
		}

		internal static void NoReceiver (GameObject go, string methodName) {
			Console.Error.WriteLine("SendMessage " + methodName + " has no receiver! (" + go.name + ")");
		}
	}
}
