/*
 * Plays the engine's part: loads scenes, runs the commands (frame, wait, touch, release, click, key,
 * send, place, hit, pref, show, prefs) and tells what the last frame drew and which events happened.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

public static class Runner
{
	static int frames;
	/// <summary>
	/// The scene the latest frame ran in, taken before any load it asked for is carried out, so a
	/// report whose last frame asked for a load still names the old scene.
	/// </summary>
	static string scene;

	public static void Start (string scene, int width = 800, int height = 480)
	{
		// Reset comes first and the screen size goes before the load, because the new scene's
		// Awake calls run in EndScene and may read Screen.
		Host.Reset ();
		Host.SetScreen (width, height);
		frames = 0;
		Load (scene);
	}

	// Build index 0 is the menu, 1 (or the name "Level") the level select, 2 and up the game.
	public static void Load (string level)
	{
		int index;
		// Names pass through except "Level"; numbers map by build index, so "0" gives menu, "1"
		// levelselect and "2" or "7" game, while drive is reached only by name.
		string scene = !int.TryParse (level, out index) ? (level == "Level" ? "levelselect" : level)
			: index == 0 ? "menu" : index == 1 ? "levelselect" : "game";
		// BeginScene clears the old objects and holds back Awake, the builder adds the new ones,
		// and EndScene wakes them all; a name missing from Scenes.Build throws
		// KeyNotFoundException.
		Host.BeginScene (scene);
		Scenes.Build [scene] ();
		Host.EndScene ();
	}

	public static void Frames (int count)
	{
		for (int i = 0; i < count; i++) {
			Host.Frame ();
			frames++;
			scene = Application.loadedLevelName;
			// The load runs after the whole frame, so the new scene's scripts first Start in the
			// next frame.
			if (Host.requestedLevel != null)
				Load (Host.requestedLevel);
		}
	}

	static float F (string s)
	{
		return float.Parse (s, CultureInfo.InvariantCulture);
	}

	static GameObject Named (string name)
	{
		// Only the scene list is searched, so prefabs such as the game's Car1 to Car5 are not
		// found; with duplicate names the first wins.
		GameObject go = Host.Scene.FirstOrDefault (g => g.name == name);
		if (go == null)
			throw new ArgumentException ("no object " + name);
		return go;
	}

	/// <summary>Runs one command line and returns what it prints.</summary>
	public static string Do (string line)
	{
		// Text after '#' is dropped and the rest split on whitespace, so "touch 0 100 50 # tap"
		// gives touch, 0, 100, 50; a missing word raises IndexOutOfRangeException.
		string[] w = line.Split ('#') [0].Split ((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return "";
		switch (w [0]) {
		case "frame":
			Frames (w.Length > 1 ? int.Parse (w [1]) : 1);
			return Report ();
		case "wait":
			// Each frame is 1/30 s, so "wait 0.5" runs 15 frames.
			Frames ((int)Math.Round (F (w [1]) * 30));
			return Report ();
		case "touch":
			Host.SetFinger (int.Parse (w [1]), F (w [2]), F (w [3]));
			return "";
		case "release":
			Host.LiftFinger (int.Parse (w [1]));
			return "";
		case "click":
			Host.Click (F (w [1]), F (w [2]));
			return "";
		case "key":
			Host.PressKey ((KeyCode)Enum.Parse (typeof(KeyCode), w [1]));
			return "";
		case "send":
			if (w.Length > 3)
				Named (w [1]).SendMessage (w [2], int.Parse (w [3]));
			else
				Named (w [1]).SendMessage (w [2]);
			return "";
		case "place":
			Named (w [1]).transform.position = new Vector3 (F (w [2]), F (w [3]), F (w [4]));
			return "";
		case "hit":
			Named (w [1]).SendMessage ("OnCollisionEnter", new Collision (Named (w [2])));
			return "";
		case "pref":
			PlayerPrefs.SetInt (w [1], int.Parse (w [2]));
			return "";
		case "show":
			return Show (Named (w [1]));
		case "prefs":
			return string.Concat (Host.Prefs.Select (p => p.Key + " = " + p.Value + "\n"));
		}
		throw new ArgumentException ("unknown command " + w [0]);
	}

	static string Report ()
	{
		StringBuilder s = new StringBuilder ();
		s.AppendLine ("== frame " + frames + ", t=" + Host.Num (Time.time) + "s, scene " + scene);
		foreach (string d in Host.Drawn)
			s.AppendLine ("  " + d.Replace ("\n", "\\n"));
		foreach (string e in Host.Events)
			s.AppendLine ("event " + e);
		// Cleared here so each report lists only events since the last one; Drawn is refilled by
		// every frame instead.
		Host.Events.Clear ();
		return s.ToString ();
	}

	static string Show (GameObject go)
	{
		StringBuilder s = new StringBuilder ();
		s.AppendLine (go.name + " at " + go.transform.position + " turned " + go.transform.eulerAngles + (go.activeSelf ? " active" : " inactive"));
		foreach (Component c in go.GetComponents<Component> ()) {
			if (c is Transform)
				continue;
			s.Append ("  " + c.GetType ().Name);
			// Walks from the component's own class up to, not including, Component, reading only
			// members declared at each level, so base-class members print once each, after the
			// class's own.
			for (Type t = c.GetType (); t != typeof(Component); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
					if (f.FieldType != typeof(GUIStyle))
						s.Append (" " + f.Name + "=" + Value (f.GetValue (c)));
				foreach (PropertyInfo p in t.GetProperties (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
					if (p.GetIndexParameters ().Length == 0)
						s.Append (" " + p.Name + "=" + Value (p.GetValue (c)));
			}
			s.AppendLine ();
		}
		return s.ToString ();
	}

	static string Value (object v)
	{
		if (v is float)
			return Host.Num ((float)v);
		if (v is UnityEngine.Object)
			return ((UnityEngine.Object)v) ? ((UnityEngine.Object)v).name : "null";
		if (v is Material)
			return ((Material)v).color.ToString ();
		// Strings are checked before IEnumerable, or a string would print as a list of its
		// characters.
		if (v is string)
			return "\"" + v + "\"";
		if (v is IEnumerable)
			return "[" + string.Join (", ", ((IEnumerable)v).Cast<object> ().Select (Value)) + "]";
		return v == null ? "null" : v.ToString ();
	}
}
