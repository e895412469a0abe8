// Stand-in for Unity's PlayerPrefs: ints, floats and strings kept by key in a JSON file under Application.persistentDataPath.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine {

	/// <summary>The file is read on first use and written whenever a value changes; a missing key reads as 0 or "".</summary>
	public static class PlayerPrefs {

		private static Dictionary<string, object> values;

		private static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

		public static int GetInt (string key) {
			object v;
			return Values.TryGetValue(key, out v) && v is int ? (int)v : 0;
		}

		public static float GetFloat (string key) {
			object v;
			return Values.TryGetValue(key, out v) && v is float ? (float)v : 0f;
		}

		public static string GetString (string key) {
			object v;
			return Values.TryGetValue(key, out v) && v is string ? (string)v : string.Empty;
		}

		public static void SetInt (string key, int value) { Set(key, value); }
		public static void SetFloat (string key, float value) { Set(key, value); }
		public static void SetString (string key, string value) { Set(key, value ?? string.Empty); }

		/// <summary>Forgets the values read so far, so the next call reads the file again.</summary>
		internal static void DropCache () {
			values = null;
		}

		private static void Set (string key, object value) {
			object old;
			if (Values.TryGetValue(key, out old) && old.Equals(value))
				return;
			values[key] = value;
			Dictionary<string, string[]> file = new Dictionary<string, string[]>();
			foreach (KeyValuePair<string, object> pair in values) {
				string type = pair.Value is int ? "int" : pair.Value is float ? "float" : "string";
				file[pair.Key] = new[] { type, Convert.ToString(pair.Value, CultureInfo.InvariantCulture) };
			}
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(FilePath, JsonSerializer.Serialize(file));
		}

		private static Dictionary<string, object> Values {
			get {
				if (values != null)
					return values;
				values = new Dictionary<string, object>();
				if (!File.Exists(FilePath))
					return values;
				foreach (KeyValuePair<string, string[]> pair in JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(FilePath))) {
					string text = pair.Value[1];
					if (pair.Value[0] == "int")
						values[pair.Key] = int.Parse(text, CultureInfo.InvariantCulture);
					else if (pair.Value[0] == "float")
						values[pair.Key] = float.Parse(text, CultureInfo.InvariantCulture);
					else
						values[pair.Key] = text;
				}
				return values;
			}
		}
	}
}
