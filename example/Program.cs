using System;

/// <summary>
/// The start: opens main_menu, or the scene named as the argument, then reads the player's
/// commands, one a line, until the input ends or the game quits.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Engine engine = new Engine();
		engine.Run("load " + (args.Length > 0 ? args[0] : "main_menu"));
		string line;
		while (!engine.quit && (line = Console.ReadLine()) != null) {
			try {
				engine.Run(line);
			} catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException || e is OverflowException) {
				Console.WriteLine("? " + e.Message + " (commands: load, frames, click, tap, mouse, key, enter, exit, hit, move, speed, show)");
			}
		}
	}
}
