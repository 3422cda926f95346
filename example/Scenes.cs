/*
 * Each entry of all builds one scene into the empty scene that Engine.Load has just created, and
 * Load then sends Awake to the new scripts. Objects made with Obj go into that scene or under a
 * parent, while Prefab objects stay outside it until Instantiate copies them in. Set reaches
 * fields by reflection, so a field name the script lacks throws a NullReferenceException when the
 * scene loads, not when it compiles.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds each of the game's scenes in code, in its plainest form: the objects the scripts name,
/// with every field they use set. Art is a blank placeholder.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The keys are the names given to SceneManager.LoadScene and to the load command; a name
	/// missing here makes Engine.Load print a message and keep the old scene.
	/// </summary>
	public static readonly Dictionary<string, Action> all = new Dictionary<string, Action> {
		{ "main_menu", MainMenu },
		{ "car_select", CarSelect },
		{ "level_select_new", LevelSelect },
		{ "TheCity", TheCity },
		{ "DeathrainFreeMode", DeathrainFreeMode },
		{ "MenuDeathRain", MenuDeathRain },
		{ "level1", Level1 },
	};

	// An object of the loaded scene, or a child of parent.
	static GameObject Obj(string name, GameObject parent = null, bool shown = true)
	{
		GameObject g = new GameObject(name);
		if (parent != null)
			g.transform.parent = parent.transform;
		else
			SceneManager.MoveGameObjectToScene(g, SceneManager.GetActiveScene());
		// A hidden object and all its children are skipped by Find and FindObjectsOfType, since
		// ActiveTree stops at it, so its scripts get no messages until something activates it.
		g.SetActive(shown);
		return g;
	}

	// An object kept out of the scene until it is instantiated.
	static GameObject Prefab(string name)
	{
		// Never added to the scene's roots, so no search finds it and its scripts are never sent
		// anything; only its clones are placed in the scene.
		return new GameObject(name);
	}

	static GameObject Solid(string name, string tag = "Untagged")
	{
		GameObject g = Obj(name);
		// The tag is what the scripts test, so wall and child, tagged GameController and children,
		// count as crashes in collision_detect.
		g.tag = tag;
		// The mouse command only delivers OnMouseDown to an object with an enabled Collider, and
		// trigger messages pass this collider to the other object.
		g.AddComponent<BoxCollider>();
		return g;
	}

	static Text Label(string name)
	{
		return Obj(name).AddComponent<Text>();
	}

	static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}

	// Sets a field as the scene file would, private serialized ones included.
	static void Set(object script, string field, object value)
	{
		// GetField returns null for a missing field, and SetValue on null throws, so a misnamed
		// field stops the build.
		script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(script, value);
	}

	static void MainMenu()
	{
		GameObject menu = Obj("menu");
		button_OnClick buttons = menu.AddComponent<button_OnClick>();
		menu.AddComponent<backPress>();
		buttons.grup_1 = Obj("grup_1");
		// Only grup_1 starts visible; the others stay out of every search until a script shows
		// them.
		buttons.grup_2 = Obj("grup_2", shown: false);
		buttons.grup_3 = Obj("grup_3", shown: false);
		buttons.loading = Obj("loading", shown: false);
		buttons.car_0 = Obj("car_0");
		buttons.car_1 = Obj("car_1");
		buttons.locked = Obj("locked");
	}

	static void CarSelect()
	{
		araba_degistir select = Obj("araba_degistir").AddComponent<araba_degistir>();
		select.car0 = Obj("car0");
		select.car1 = Obj("car1");
		select.sol = new GUIStyle();
		select.sag = new GUIStyle();
		select.play = new GUIStyle();
		select.locked = new GUIStyle();
	}

	static void LevelSelect()
	{
		GameObject levels = Obj("levels");
		levels.AddComponent<levels_button>();
		levels.AddComponent<backPress>();
		Texture[] starTex = new Texture[4];
		for (int i = 0; i < 4; i++)
			starTex[i] = new Texture { name = "" + i };
		for (int i = 1; i <= 48; i++) {
			// Every child is named stars, so GameObject.Find("stars") gives the one under
			// levelStar_1, the first root in the scene.
			GameObject stars = Obj("stars", Obj("levelStar_" + i));
			stars.AddComponent<Renderer>();
			stars.AddComponent<level_Stars>().starTex = starTex;
		}
	}

	static CarMain Car(string name)
	{
		GameObject car = Solid(name);
		car.AddComponent<Rigidbody>();
		CarMain main = car.AddComponent<CarMain>();
		car.AddComponent<collision_detect>();
		// time is set through Set so that a private serialized field works too; its 60 is what the
		// tests read back as TIME : 60.
		Set(main, "time", 60f);
		return main;
	}

	static void TheCity()
	{
		CarMain[] cars = { Car("car_0"), Car("car_1") };
		level_secimi levels = Obj("level_secimi").AddComponent<level_secimi>();
		for (int i = 1; i <= 48; i++) {
			GameObject lvl = Prefab("lvl" + i);
			// The finish is parented to the prefab, so a clone carries it; for i = 15 it sits at
			// (165, 6.2, -150).
			Obj("finish", lvl).transform.position = new Vector3(150 + i, 6.2f, -150);
			// Set is needed because the 48 prefabs go into separately named fields, lvl1 to lvl48.
			Set(levels, "lvl" + i, lvl);
		}
		// The tests find free(Clone) in the scene after the Free button, so this prefab is copied
		// in as the level starts.
		levels.free = Prefab("free");
		levels.traffic = Prefab("traffic");
		levels.car_0 = cars[0].gameObject;
		levels.car_1 = cars[1].gameObject;
		levels.zaman = Obj("zaman");
		levels.zaman.AddComponent<timer>().time = 60;
		levels.city = Obj("city");
		levels.t_spawner = Obj("t_spawner");
		Obj("EndStateControl").AddComponent<EndStateControl>();
		levelFinished_new finish = Obj("levelFinished_new").AddComponent<levelFinished_new>();
		finish.level_finished = Obj("level_finished", shown: false);
		finish.gameOver_objesi = Obj("gameOver_objesi");
		finish.ana_buton = Obj("ana_buton");
		Obj("backPress").AddComponent<backPress>();
		Solid("coin", "coins");
		Solid("bonus", "bonus");
		Solid("horn", "horn");
		Solid("wall", "GameController");
		Solid("child", "children");

		// All five labels are shared, so whichever car is driven writes to the same Text objects.
		Text score = Label("score"), usedBonus = Label("usedBonus"), bonus = Label("bonusLenght"), horns = Label("hornBonus"), time = Label("time");
		GameObject pause = Obj("pausePanel", shown: false), deathScreen = Obj("deathScreen", shown: false), dead = Obj("dead", shown: false);
		foreach (CarMain car in cars) {
			car._coinText = score;
			car._usedBonus = usedBonus;
			car._bonusLenght = bonus;
			car._hornBonus = horns;
			car._timeBordered = time;
			car._pausePanel = pause;
			car.deathScreen = deathScreen;
			car.dead = dead;
			// The stub AudioSource prints the clip's name, so playing this clip shows Sound: horn.
			car.horn = Clip("horn");
			car.coinAudio = Clip("coin");
			car.bonusAudio = Clip("bonus");
		}
	}

	static void DeathrainFreeMode()
	{
		free_buttons buttons = Obj("free_buttons").AddComponent<free_buttons>();
		// Play("button_click") matches this clip by name; any other name plays nothing.
		Obj("AudioManager").AddComponent<AudioManager>().sounds = new[] { Clip("button_click") };
		free_level2 level = Obj("free_level2").AddComponent<free_level2>();
		// One panel serves both scripts, so either one showing or hiding it changes the same
		// object.
		level.pausePanel = buttons.pausePanel = Obj("pausePanel", shown: false);
		buttons.deathScreen = Obj("deathScreen", shown: false);
		buttons.dead = Obj("dead", shown: false);
	}

	static void MenuDeathRain()
	{
		Obj("debug").AddComponent<debug>()._coinText = Label("score");
		Obj("GameCapital").AddComponent<GameCapital>()._capitalText = Label("capital");
	}

	static void Level1()
	{
		GameObject car = Solid("car");
		car.AddComponent<Rigidbody>();
		Level1 level = Obj("Level1").AddComponent<Level1>();
		level.carTrans = car.transform;
		level.startpoint = Obj("startPoint").transform;
		level.startpoint.position = new Vector3(233, 1.354f, 150);
		level.startpoint.rotation = Quaternion.Euler(0, 180, 0);
		Change change = Solid("Change").AddComponent<Change>();
		change.carTrans = car.transform;
		change.destination = Obj("destination").transform;
		change.destination.position = new Vector3(233, 1.354f, -200);
		Solid("deleter").AddComponent<deleter>();
		controller swap = Obj("controller").AddComponent<controller>();
		// move is a prefab, kept out of the scene, while newCar is already in it.
		swap.move = Prefab("controller_car");
		swap.newCar = Obj("controller_old");
		collider3D click = Solid("collider3D").AddComponent<collider3D>();
		click.moveCar = Prefab("collider3D_car");
		click.newCar = Obj("collider3D_old");
		collider31 click31 = Solid("collider31").AddComponent<collider31>();
		click31.moveCar = Prefab("collider31_car");
		click31.newCar = Obj("collider31_old");
	}
}
