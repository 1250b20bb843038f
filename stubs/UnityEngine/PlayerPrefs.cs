// Stands in for Unity's engine: PlayerPrefs, kept in memory and in a text file (one "type<TAB>key<TAB>value" a line).
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object> ();
		static string file;

		public static int GetInt (string key, int defaultValue = 0) { object v; return prefs.TryGetValue (key, out v) && v is int ? (int)v : defaultValue; }
		public static float GetFloat (string key, float defaultValue = 0) { object v; return prefs.TryGetValue (key, out v) && v is float ? (float)v : defaultValue; }
		public static string GetString (string key, string defaultValue = "") { object v; return prefs.TryGetValue (key, out v) && v is string ? (string)v : defaultValue; }
		public static void SetInt (string key, int value) { prefs [key] = value; }
		public static void SetFloat (string key, float value) { prefs [key] = value; }
		public static void SetString (string key, string value) { prefs [key] = value; }
		public static void DeleteAll () { prefs.Clear (); }

		// host part: the file Save writes to, read now if it exists
		public static void Open (string path)
		{
			file = path;
			prefs.Clear ();
			if (!File.Exists (path))
				return;
			foreach (string line in File.ReadAllLines (path)) {
				string[] p = line.Split ('\t');
				if (p.Length != 3)
					continue;
				string key = Unescape (p [1]);
				if (p [0] == "i")
					prefs [key] = int.Parse (p [2], CultureInfo.InvariantCulture);
				else if (p [0] == "f")
					prefs [key] = float.Parse (p [2], CultureInfo.InvariantCulture);
				else
					prefs [key] = Unescape (p [2]);
			}
		}

		public static void Save ()
		{
			// Nothing is written before Open, and nothing without a call to Save; Unity also saves
			// on quit.
			if (file == null)
				return;
			StringBuilder sb = new StringBuilder ();
			foreach (KeyValuePair<string, object> kv in prefs) {
				string type = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
				string value = kv.Value is string ? Escape ((string)kv.Value) : kv.Value is float ? ((float)kv.Value).ToString ("R", CultureInfo.InvariantCulture) : ((int)kv.Value).ToString (CultureInfo.InvariantCulture);
				sb.Append (type).Append ('\t').Append (Escape (kv.Key)).Append ('\t').Append (value).Append ('\n');
			}
			File.WriteAllText (file, sb.ToString ());
		}

		static string Escape (string s) { return s.Replace ("\\", "\\\\").Replace ("\t", "\\t").Replace ("\n", "\\n").Replace ("\r", "\\r"); }

		static string Unescape (string s)
		{
			StringBuilder sb = new StringBuilder ();
			for (int i = 0; i < s.Length; i++) {
				char c = s [i];
				if (c == '\\' && i + 1 < s.Length) {
					c = s [++i];
					c = c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c;
				}
				sb.Append (c);
			}
			return sb.ToString ();
		}
	}
}
