/*
 * Handles the Escape key by scene: TheCity goes back to level_select_new, that screen goes back to
 * main_menu, and main_menu quits the application.
 */
using UnityEngine;
using System;

[Serializable]
public class backPress : MonoBehaviour {

	// Update is called once per frame
	void Update () 
	{
	    if (Input.GetKeyDown(KeyCode.Escape) && Application.loadedLevelName == "TheCity")
		Application.LoadLevel("level_select_new");
		
	    if (Input.GetKeyDown(KeyCode.Escape) && Application.loadedLevelName == "main_menu")
		Application.Quit();
		
		if (Input.GetKeyDown(KeyCode.Escape) && Application.loadedLevelName == "level_select_new")
		Application.LoadLevel("main_menu");
	}	
	
}
