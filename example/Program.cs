/*
 * The example: plays the engine's part for one scene. Usage: dotnet run --project example -- SCENE [WIDTHxHEIGHT]
 * Reads commands from standard input, one a line, and prints after each frame/wait what was drawn.
 */
using System;

public static class Program
{
	public static int Main (string[] args)
	{
		if (args.Length == 0 || !Scenes.Build.ContainsKey (args [0])) {
			Console.Error.WriteLine ("usage: example SCENE [WIDTHxHEIGHT]; scenes: " + string.Join (", ", Scenes.Build.Keys));
			return 2;
		}
		string[] size = (args.Length > 1 ? args [1] : "800x480").Split ('x');
		Runner.Start (args [0], int.Parse (size [0]), int.Parse (size [1]));
		string line;
		while ((line = Console.ReadLine ()) != null) {
			try {
				Console.Write (Runner.Do (line));
			} catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException) {
				Console.WriteLine ("error: " + e.Message);
			}
		}
		return 0;
	}
}
