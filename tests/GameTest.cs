using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The scripts share static fields and PlayerPrefs, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the game through the start's own engine and scenes, from empty PlayerPrefs and
/// the statics that a new run of the game has.
/// </summary>
public abstract class GameTest
{
	readonly Engine game = new Engine();
	readonly StringWriter printed = new StringWriter();

	// The scripts' statics as a new run of the game has them, taken before any test plays.
	static readonly Dictionary<FieldInfo, object> fresh = new Dictionary<FieldInfo, object>();

	static GameTest()
	{
		foreach (Type script in typeof(CarMain).Assembly.GetTypes())
			foreach (FieldInfo field in script.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				fresh[field] = field.GetValue(null);
	}

	protected GameTest()
	{
		Console.SetOut(printed);
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		foreach (KeyValuePair<FieldInfo, object> field in fresh)
			field.Key.SetValue(null, field.Value);
	}

	protected void Run(params string[] commands)
	{
		foreach (string command in commands)
			game.Run(command);
	}

	protected string Printed { get { return printed.ToString(); } }
	protected bool Quit { get { return game.quit; } }
	protected static string Scene { get { return Application.loadedLevelName; } }

	protected static T Script<T>() where T : Object
	{
		return Object.FindObjectOfType<T>();
	}
}
