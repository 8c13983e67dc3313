using System.Linq;
using System.Text;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, as in the game: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Plays the example's scenes with the example's commands, as a player would.</summary>
public abstract class Play
{
	protected static string Run (string scene, params string[] commands)
	{
		Runner.Start (scene);
		return Then (commands);
	}

	protected static string Then (params string[] commands)
	{
		StringBuilder printed = new StringBuilder ();
		foreach (string c in commands)
			printed.Append (Runner.Do (c));
		return printed.ToString ();
	}

	protected static T Get<T> (string name) where T : Component
	{
		return GameObject.Find (name).GetComponent<T> ();
	}

	protected static int Pref (string key)
	{
		return PlayerPrefs.GetInt (key);
	}

	protected static int Count (string printed, string line)
	{
		return printed.Split ('\n').Count (l => l.Contains (line));
	}

	protected static bool Drew (string line)
	{
		return Host.Drawn.Any (d => d.Contains (line));
	}
}
