/*
 * Draws a car-selection screen with OnGUI, where two arrow buttons switch between car0 and car1
 * and write the choice to the "startupCar" preference; Update copies that preference into
 * CarMain.startupCar each frame. The second car counts as unlocked once "level15" holds 5, which
 * Start writes when "levelStar_14" is 1, 2 or 3. Play and Back load other scenes, and a locked
 * label covers car1 while it is shown but not unlocked.
 */
using UnityEngine;
using System;

[Serializable]
public class araba_degistir : MonoBehaviour {
	public GUIStyle sol;
	public GUIStyle sag;
	public GUIStyle play;
	public GUIStyle locked;
	public GameObject car0;
	public GameObject car1;
	// for locks
	private bool unlocked_car1;
	private bool car_0;
	private bool car_1;
	
	// image scaling for all tablets
	private int oran;
	
	// Use this for initialization
	void Start () 
	{
		// level 15 unlocked for second car
        if(PlayerPrefs.GetInt("levelStar_14") == 1 || PlayerPrefs.GetInt("levelStar_14") == 2 || PlayerPrefs.GetInt("levelStar_14") == 3)
        PlayerPrefs.SetInt("level15", 5);
        
        // oran is one twenty-fourth of the screen width, so fonts scale with resolution; at 1920
        // pixels play gets 80 and locked gets 120.
        oran = Screen.width / 24;
	    play.fontSize = oran;
	    locked.fontSize = (int)(oran * 1.5f);
	    
		// Every visit to this screen resets the stored choice, so car0 is always shown first.
		PlayerPrefs.SetInt("startupCar", 0);
		car0.SetActive(true);
		car1.SetActive(false);
		
		car_0 = true;
		car_1 = false;
		
		unlocked_car1 = false;
		
		if(PlayerPrefs.GetInt("level15") == 5)
		unlocked_car1 = true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(PlayerPrefs.GetInt("startupCar") == 0)
		CarMain.startupCar = 0;
		if(PlayerPrefs.GetInt("startupCar") == 1)
		{
			CarMain.startupCar = 1;
			// A stored choice of 1 can only come from an unlocked toggle, so this keeps the locked
			// overlay hidden.
			unlocked_car1 = true;
		}
	}
	
	void OnGUI()
	{
	// Sizes are fractions of the screen, and button heights use the width so their proportions
	// hold on any aspect ratio.
	if(GUI.Button(new Rect(Screen.width / 1.21f, Screen.height / 1.2f, Screen.width / 7.74f, Screen.width / 12), "Play", play))
	  Application.LoadLevel("level_select_new");
	  
	if(GUI.Button(new Rect(Screen.width / 22.22f, Screen.height / 1.2f, Screen.width / 7.74f, Screen.width / 12), "Back", play))
	  Application.LoadLevel("main_menu");
	  
	  
	  if(GUI.Button(new Rect(Screen.width / 2 - Screen.width / 3 - Screen.width / 10, Screen.height / 2 - (Screen.width / 20),
	  Screen.width / 10, Screen.width / 10), "", sol))
	  {
	  	// Both arrows run the same toggle because there are only two cars. Moving to a locked car1
	  	// still shows it but leaves startupCar at 0, so the first car is the one that will be
	  	// used.
	  	if(car_0)
	    {
	    	Debug.Log("kilitli 15 ");
	    	
		   if(PlayerPrefs.GetInt("level15") == 5)
		   {
		   		PlayerPrefs.SetInt("startupCar", 1);
		   		unlocked_car1 = true;
		   }
		   
		   else
		   unlocked_car1 = false;
	    
	    	car0.SetActive(false);
	    	car1.SetActive(true);
	    
	    	car_0 = false;
	    	car_1 = true;
	    }
	    
	    else if(car_1)
	    {
	    	PlayerPrefs.SetInt("startupCar", 0);
	    
	    	car0.SetActive(true);
	    	car1.SetActive(false);
	    
	    	car_1 = false;
	    	car_0 = true;
	    }
	 }
	 
	 
	  if(GUI.Button(new Rect(Screen.width / 2 + Screen.width / 3, Screen.height / 2 - (Screen.width / 20),
	  Screen.width / 10, Screen.width / 10), "", sag))
	  {
	  	Debug.Log("sag");
	  	
	  	if(car_0)
	    {
	    	Debug.Log("kilitli 15 ");
	    	
		   if(PlayerPrefs.GetInt("level15") == 5)
		   {
		   		PlayerPrefs.SetInt("startupCar", 1);
		   		unlocked_car1 = true;
		   }
		   
		   else
		   unlocked_car1 = false;
	    
	    	car0.SetActive(false);
	    	car1.SetActive(true);
	    
	    	car_0 = false;
	    	car_1 = true;
	    }
	    
	    else if(car_1)
	    {
	    	PlayerPrefs.SetInt("startupCar", 0);
	    
	    	car0.SetActive(true);
	    	car1.SetActive(false);
	    
	    	car_1 = false;
	    	car_0 = true;
	    }
	 }
	 
	 // The overlay appears only while a locked second car is on display.
	 if(!unlocked_car1 && car_1)
	  GUI.Box(new Rect(Screen.width / 2 - Screen.width / 20, Screen.height / 2 - Screen.height / 15,
	  Screen.width / 10, (Screen.width / 7.5f)), "Unlock 15 Levels", locked);
	}
	  
	 
	
}
