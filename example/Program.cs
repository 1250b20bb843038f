// Plays the game from the console: builds the scene, runs its frames and takes one command a
// line from standard input (a button name, wait N, stick DIR, name TEXT, quit). After each
// command it prints the screen, the overlays showing, the labels that changed and the sounds.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

public static class Program {
	/// <summary>
	/// Last text seen per label key; Labels compares against it and updates it, so each report
	/// lists only the changes since the previous one.
	/// </summary>
	static Dictionary<string, string> shown = new Dictionary<string, string>();

	public static void Main() {
		string prefs = Environment.GetEnvironmentVariable("GAME_PREFS");
		// Opened before the scene is built, so saved prefs are already loaded when it is.
		PlayerPrefs.Open(string.IsNullOrEmpty(prefs) ? Path.Combine(Directory.GetCurrentDirectory(), "game.prefs") : prefs);
		Scene.Build();
		// Records the texts of the freshly built scene without printing them, so the start report
		// shows only what the first frames changed.
		Labels();
		// At the host's default frame time of 1/30 s this is 30 frames.
		Host.Run(1f);
		Report("start");

		string line;
		while ((line = Console.ReadLine()) != null) {
			line = line.Trim();
			// Blank lines and lines starting with # get no report; quit or the end of input leaves
			// the loop, and the prefs are saved either way.
			if (line.Length == 0 || line.StartsWith("#")) continue;
			if (line == "quit") break;
			Console.WriteLine("> " + line);
			try {
				Command(line);
			} catch (Exception e) {
				// The loop goes on after a failing command, and the screen is still reported.
				Console.WriteLine("  error: " + e.GetType().Name + ": " + e.Message);
				Console.Error.WriteLine(e);
			}
			Report(null);
		}
		PlayerPrefs.Save();
	}

	static void Command(string line) {
		// Splits only once, so the argument keeps its spaces, as in a name.
		string[] words = line.Split(new char[] {' '}, 2);
		string arg = words.Length > 1 ? words[1].Trim() : "";
		ClickType click;
		if (words[0] == "wait") {
			// With the default frame time, wait 1.5 runs Round(1.5 / (1/30)) = 45 frames.
			Host.Run(float.Parse(arg, CultureInfo.InvariantCulture));
		} else if (words[0] == "stick") {
			Vector2 d = arg == "up" ? new Vector2(0f, 1f) : arg == "down" ? new Vector2(0f, -1f) : arg == "left" ? new Vector2(-1f, 0f) : arg == "right" ? new Vector2(1f, 0f) : Vector2.zero;
			if (d == Vector2.zero && arg != "none") throw new ArgumentException("stick up|down|left|right|none");
			ETCInput.HeldDirection = d;
		} else if (words[0] == "name") {
			Scene.Gui.PlayerCustomizationName.text = arg;
		} else if (Enum.TryParse(words[0], out click) && Enum.IsDefined(typeof(ClickType), click) && !char.IsDigit(words[0][0])) {
			if (!Scene.Press(click)) Console.WriteLine("  (button off)");
			// Two seconds run even when the button was off.
			Host.Run(2f);
		} else {
			throw new ArgumentException("unknown command; a button name, wait N, stick DIR, name TEXT or quit");
		}
	}

	// The label texts by GUIManager field name; returns the ones that changed since the last call.
	static List<string> Labels() {
		List<string> changed = new List<string>();
		foreach (FieldInfo f in typeof(GUIManager).GetFields()) {
			UILabel[] labels = f.FieldType == typeof(UILabel) ? new UILabel[] { (UILabel)f.GetValue(Scene.Gui) } : f.FieldType == typeof(UILabel[]) ? (UILabel[])f.GetValue(Scene.Gui) : null;
			if (labels == null) continue;
			for (int i = 0; i < labels.Length; i++) {
				// Array elements get keys like name[2].
				string key = f.FieldType.IsArray ? f.Name + "[" + i + "]" : f.Name;
				string old;
				if (shown.TryGetValue(key, out old) && old == labels[i].text) continue;
				// A label first seen empty is stored but not reported; line breaks print as |.
				if (old != null || labels[i].text != "") changed.Add(key + " = " + labels[i].text.Replace("\n", " | "));
				shown[key] = labels[i].text;
			}
		}
		return changed;
	}

	static void Report(string title) {
		GUIManager gui = Scene.Gui;
		List<string> overlays = new List<string>();
		// Only the first panel of each overlay array is checked.
		if (gui.panelsNotificationWindow[0].tweenTarget.activeSelf) overlays.Add("NotificationWindow");
		if (gui.panelsMarketStore[0].tweenTarget.activeSelf) overlays.Add("MarketStore");
		if (gui.panelsGoalCelebration[0].tweenTarget.activeSelf) overlays.Add("GoalCelebration");
		Console.WriteLine((title != null ? title + ": " : "") + "screen " + gui.gameState + (overlays.Count > 0 ? " + " + string.Join(" + ", overlays) : ""));
		foreach (string s in Labels()) Console.WriteLine("  " + s);
		if (AudioSource.Started.Count > 0) {
			List<string> sounds = new List<string>();
			foreach (AudioSource a in AudioSource.Started) sounds.Add(a.name);
			Console.WriteLine("  sounds: " + string.Join(", ", sounds));
			// Cleared after printing, so each report lists only the sounds started since the last
			// one.
			AudioSource.Started.Clear();
		}
	}
}
