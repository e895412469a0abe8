// Stand-in for Unity's WWW: only its form-style URL escaping; it fetches nothing.
using System;

namespace UnityEngine {

	public class WWW {

		/// <summary>Escapes s for a URL, a space becoming "+".</summary>
		public static string EscapeURL (string s) {
			return Uri.EscapeDataString(s).Replace("%20", "+");
		}
	}
}
