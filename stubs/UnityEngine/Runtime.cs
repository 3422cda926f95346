// Stand-in for Unity's engine: time, input, screen, GUI, saved values and the application's
// services. What a device or a store would do is printed instead.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float fixedDeltaTime = 0.02f;
		// A frame lasts fixedDeltaTime; scaled, so no time passes while timeScale is 0.
		public static float deltaTime { get { return fixedDeltaTime * timeScale; } }
	}

	// Kept for the coroutine that yields it; the start resumes that coroutine when the seconds have passed.
	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public static class Input
	{
		// The keys that went down this frame: the start fills it before a frame and clears it after.
		public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key)
		{
			return keysDown.Contains(key);
		}
	}

	public static class Screen
	{
		public static int width = 1920;
		public static int height = 1080;
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public static class GUI
	{
		// Where the player clicked this frame, in GUI coordinates; set by the start.
		public static Vector3? click;
		// What OnGUI drew in the last frame, a label and a Rect each; cleared by the start.
		public static readonly List<string> drawn = new List<string>();

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			drawn.Add("Button \"" + text + "\" " + position);
			return click.HasValue && position.Contains(click.Value);
		}

		public static void Box(Rect position, string text, GUIStyle style)
		{
			drawn.Add("Box \"" + text + "\" " + position);
		}
	}

	public static class PlayerPrefs
	{
		static readonly SortedDictionary<string, int> ints = new SortedDictionary<string, int>();

		public static IEnumerable<KeyValuePair<string, int>> all { get { return ints; } }

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		public static void DeleteAll()
		{
			ints.Clear();
		}
	}

	public static class Application
	{
		public static event Action quitting;

		public static string loadedLevelName { get { return SceneManager.GetActiveScene().name; } }

		public static void LoadLevel(string name)
		{
			SceneManager.LoadScene(name);
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("URL: " + url);
		}

		public static void Quit()
		{
			Console.WriteLine("Quit");
			if (quitting != null)
				quitting();
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}
