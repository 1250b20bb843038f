// Stands in for NGUI's Localization: Get(key) reads the game's Resources/Localization.txt
// (CSV, header "KEY,English", beside the assembly) once, and gives the key back when it has no text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

public static class Localization
{
	static Dictionary<string, string> texts;

	public static string Get(string key)
	{
		if (texts == null) Load();
		string text;
		return texts.TryGetValue(key, out text) ? text : key;
	}

	static void Load()
	{
		texts = new Dictionary<string, string>();
		string path = Path.Combine(AppContext.BaseDirectory, "Resources", "Localization.txt");
		if (!File.Exists(path)) return;
		List<List<string>> rows = ReadCsv(File.ReadAllText(path));
		// Row 0 is the header; column 1 is English.
		for (int i = 1; i < rows.Count; i++) {
			if (rows[i].Count > 1 && rows[i][0] != "" && rows[i][1] != "") texts[rows[i][0]] = rows[i][1];
		}
	}

	// Fields may be quoted, holding commas, line breaks and "" for a quote.
	static List<List<string>> ReadCsv(string s)
	{
		List<List<string>> rows = new List<List<string>>();
		List<string> row = new List<string>();
		StringBuilder field = new StringBuilder();
		bool quoted = false;
		for (int i = 0; i < s.Length; i++) {
			char c = s[i];
			if (quoted) {
				if (c != '"') field.Append(c);
				else if (i + 1 < s.Length && s[i + 1] == '"') { field.Append('"'); i++; }
				else quoted = false;
			} else if (c == '"') {
				quoted = true;
			} else if (c == ',') {
				row.Add(field.ToString());
				field.Clear();
			} else if (c == '\n' || c == '\r') {
				if (c == '\r' && i + 1 < s.Length && s[i + 1] == '\n') i++;
				row.Add(field.ToString());
				field.Clear();
				rows.Add(row);
				row = new List<string>();
			} else {
				field.Append(c);
			}
		}
		if (field.Length > 0 || row.Count > 0) {
			row.Add(field.ToString());
			rows.Add(row);
		}
		return rows;
	}
}
