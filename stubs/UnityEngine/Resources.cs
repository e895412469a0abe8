// Stand-in for Unity's Resources: assets by path; prefabs are the ones the host registered, art comes back as blank placeholders.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public static class Resources {

		internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		internal static readonly Dictionary<(string, Type), Object> placeholders = new Dictionary<(string, Type), Object>();

		/// <summary>Without a type, a registered prefab, or art guessed from the path's folders (images, sounds, materials).</summary>
		public static Object Load (string path) {
			return Load(path, typeof(Object));
		}

		/// <summary>
		/// The prefab registered under path (or its component of type); otherwise a blank asset of type named after the
		/// file, the same one each time; null for a missing prefab or an unknown kind of asset.
		/// </summary>
		public static Object Load (string path, Type systemTypeInstance) {
			Type type = systemTypeInstance;
			GameObject prefab;
			if (prefabs.TryGetValue(path, out prefab) && prefab != null) {
				if (type.IsAssignableFrom(typeof(GameObject)))
					return prefab;
				if (typeof(Component).IsAssignableFrom(type))
					return prefab.GetComponent(type);
			}
			if (type == typeof(Object))
				type = ArtType(path);
			if (type == null || type.IsAbstract || !typeof(Object).IsAssignableFrom(type) || type == typeof(Object)
				|| type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
				return null;
			Object asset;
			if (!placeholders.TryGetValue((path, type), out asset)) {
				asset = (Object)Activator.CreateInstance(type);
				asset.name = path.Substring(path.LastIndexOf('/') + 1);
				placeholders[(path, type)] = asset;
			}
			return asset;
		}

		private static Type ArtType (string path) {
			string p = path.ToLowerInvariant();
			if (p.Contains("image") || p.Contains("texture") || p.Contains("icon"))
				return typeof(Texture2D);
			if (p.Contains("sound") || p.Contains("audio") || p.Contains("music"))
				return typeof(AudioClip);
			if (p.Contains("material"))
				return typeof(Material);
			return null;
		}
	}
}
