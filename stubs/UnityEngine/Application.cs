/*
 * Stand-in for the Unity engine: Application, PlayerPrefs (kept in memory) and Debug. What would leave
 * the game (a scene load, a URL, quitting, a log line) is written down as an event for the host.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static bool isLoadingLevel { get { return Host.requestedLevel != null; } }

		public static void LoadLevel (int index)
		{
			LoadLevel (index.ToString ());
		}

		public static void LoadLevel (string name)
		{
			Host.requestedLevel = name;
			Host.events.Add ("LoadLevel " + name);
		}

		public static void OpenURL (string url)
		{
			Host.events.Add ("OpenURL " + url);
		}

		public static void Quit ()
		{
			Host.events.Add ("Quit");
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, string> saved = new SortedDictionary<string, string> (StringComparer.Ordinal);

		public static int GetInt (string key, int defaultValue = 0)
		{
			string v;
			int n;
			return saved.TryGetValue (key, out v) && int.TryParse (v, out n) ? n : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			saved [key] = value.ToString ();
		}

		public static string GetString (string key, string defaultValue = "")
		{
			string v;
			return saved.TryGetValue (key, out v) ? v : defaultValue;
		}

		public static void SetString (string key, string value)
		{
			saved [key] = value;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Host.events.Add ("Log " + message);
		}

		public static void LogException (Exception e)
		{
			Host.events.Add ("Exception " + e.GetType ().Name + ": " + e.Message);
		}
	}
}
