using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Plays Unity's part: loads the scenes that Scenes builds, sends the scripts their messages
/// frame by frame, runs their coroutines and passes on the player's commands.
/// </summary>
public class Engine
{
	const BindingFlags AnyMethod = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	class Routine
	{
		public MonoBehaviour owner;
		public IEnumerator body;
		public float wait;
	}

	readonly HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>();
	readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
	readonly List<Routine> routines = new List<Routine>();
	readonly HashSet<string> errors = new HashSet<string>();
	public bool quit;

	public Engine()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Application.quitting += () => quit = true;
	}

	// The previous scene's objects go, statics stay; the new objects get Awake.
	public void Load(string name)
	{
		SceneManager.sceneToLoad = null;
		Action build;
		if (!Scenes.all.TryGetValue(name, out build)) {
			Console.WriteLine("Scene '" + name + "' couldn't be loaded because it is not one of the game's scenes");
			return;
		}
		Console.WriteLine("Scene: " + name);
		SceneManager.CreateScene(name);
		awoken.Clear();
		started.Clear();
		routines.Clear();
		build();
		Wake();
	}

	void Wake()
	{
		foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>())
			if (b.gameObject.activeInHierarchy && awoken.Add(b))
				Send(b, "Awake");
	}

	// One frame of 0.02 s; true when it ended with a scene load.
	public bool Frame()
	{
		Wake();
		foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>())
			if (b.enabled && b.gameObject.activeInHierarchy && started.Add(b))
				Send(b, "Start");
		if (Time.timeScale > 0)
			Broadcast("FixedUpdate");
		Broadcast("Update");
		GUI.drawn.Clear();
		Broadcast("OnGUI");
		GUI.click = null;
		Input.keysDown.Clear();
		foreach (Routine r in routines.ToArray()) {
			r.wait -= Time.deltaTime;
			if (!r.owner.gameObject.activeInHierarchy)
				routines.Remove(r);
			else if (r.wait <= 0) {
				routines.Remove(r);
				Step(r);
			}
		}
		if (SceneManager.sceneToLoad == null)
			return false;
		Load(SceneManager.sceneToLoad);
		return true;
	}

	void Broadcast(string message)
	{
		foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>())
			if (b.enabled && b.gameObject.activeInHierarchy && started.Contains(b))
				Send(b, message);
	}

	// Calls the script's method of that name, if it has one; one that returns IEnumerator runs as a coroutine.
	void Send(MonoBehaviour b, string message, params object[] args)
	{
		MethodInfo method = b.GetType().GetMethod(message, AnyMethod);
		if (method == null)
			return;
		try {
			object result = method.Invoke(b, method.GetParameters().Length == 0 ? null : args);
			if (result is IEnumerator)
				Step(new Routine { owner = b, body = (IEnumerator)result });
		} catch (TargetInvocationException e) {
			Report(e.InnerException, b.GetType().Name + "." + message);
		}
	}

	// Runs a coroutine to its next yield and keeps it waiting there.
	void Step(Routine r)
	{
		try {
			if (r.body.MoveNext()) {
				WaitForSeconds wait = r.body.Current as WaitForSeconds;
				r.wait = wait != null ? wait.seconds : 0;
				routines.Add(r);
			}
		} catch (Exception e) {
			Report(e, r.owner.GetType().Name + " coroutine");
		}
	}

	// As Unity's console with Collapse on: each distinct error once, and the game goes on.
	void Report(Exception e, string where)
	{
		string line = e.GetType().Name + ": " + e.Message + "\n  at " + where;
		if (errors.Add(line))
			Console.WriteLine(line);
	}

	public void Run(string command)
	{
		string[] w = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		switch (w[0]) {
		case "load":
			Load(w[1]);
			break;
		case "frames":
			for (int i = int.Parse(w[1]); i > 0 && !quit; i--)
				Frame();
			return;
		case "click":
			Click(w[1], w.Length > 2 ? new object[] { int.Parse(w[2]) } : new object[0]);
			break;
		case "tap":
			GUI.click = new Vector3(Number(w[1]), Number(w[2]), 0);
			break;
		case "mouse":
			GameObject clicked = Find(w[1]);
			Collider collider = clicked.GetComponent<Collider>();
			if (collider != null && collider.enabled)
				Deliver(clicked, "OnMouseDown");
			break;
		case "key":
			Input.keysDown.Add((KeyCode)Enum.Parse(typeof(KeyCode), w[1]));
			break;
		case "enter":
			Meet(w[1], w[2], "OnTriggerEnter");
			break;
		case "exit":
			Meet(w[1], w[2], "OnTriggerExit");
			break;
		case "hit":
			Meet(w[1], w[2], "OnCollisionEnter");
			break;
		case "move":
			Find(w[1]).transform.position = new Vector3(Number(w[2]), Number(w[3]), Number(w[4]));
			return;
		case "speed":
			Find(w[1]).GetComponent<Rigidbody>().velocity = new Vector3(Number(w[2]), 0, 0);
			return;
		case "show":
			Show();
			return;
		default:
			throw new ArgumentException("unknown command: " + w[0]);
		}
		// The input is seen in the frame that follows; a scene that frame loads gets its first frame too.
		if (Frame())
			Frame();
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static GameObject Find(string name)
	{
		GameObject found = GameObject.Find(name);
		if (found == null)
			throw new ArgumentException("no active object named " + name);
		return found;
	}

	// A UI button wired to that public method of the script in the scene that has it.
	void Click(string method, object[] args)
	{
		foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>()) {
			if (b.enabled && b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly) != null) {
				Send(b, method, args);
				return;
			}
		}
		throw new ArgumentException("no button calls " + method);
	}

	// Both objects get the message, each with the other's collider, or the collision with the other.
	void Meet(string a, string b, string message)
	{
		GameObject first = Find(a), second = Find(b);
		Deliver(first, message, Contact(second, message));
		Deliver(second, message, Contact(first, message));
	}

	static object Contact(GameObject other, string message)
	{
		if (message == "OnCollisionEnter")
			return new Collision { gameObject = other };
		return other.GetComponent<Collider>();
	}

	void Deliver(GameObject g, string message, params object[] args)
	{
		foreach (MonoBehaviour b in g.GetComponents<MonoBehaviour>())
			if (b.enabled)
				Send(b, message, args);
	}

	void Show()
	{
		Console.WriteLine("scene " + SceneManager.GetActiveScene().name + ", timeScale " + Time.timeScale);
		foreach (GameObject root in SceneManager.GetActiveScene().GetRootGameObjects())
			Show(root, "  ");
		foreach (string drawn in GUI.drawn)
			Console.WriteLine("  GUI " + drawn);
		foreach (KeyValuePair<string, int> pref in PlayerPrefs.all)
			Console.WriteLine("  PlayerPrefs " + pref.Key + " = " + pref.Value);
	}

	static void Show(GameObject g, string indent)
	{
		if (!g.activeSelf)
			return;
		string line = indent + g.name;
		if (g.transform.position.magnitude != 0)
			line += " at " + g.transform.position;
		if (g.transform.rotation.eulerAngles.magnitude != 0)
			line += " rotation " + g.transform.rotation.eulerAngles;
		Text text = g.GetComponent<Text>();
		if (text != null)
			line += " text \"" + text.text + "\"";
		Renderer renderer = g.GetComponent<Renderer>();
		if (renderer != null && renderer.material.mainTexture != null)
			line += " texture " + renderer.material.mainTexture.name;
		Console.WriteLine(line);
		for (int i = 0; i < g.transform.childCount; i++)
			Show(g.transform.GetChild(i).gameObject, indent + "  ");
	}
}
