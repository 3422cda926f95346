using UnityEngine;
using System;

[Serializable]
public class button_OnClick : MonoBehaviour 
{
	private string face;
	private string more;
	private string rate;
	private string reklam;
	
	[NonSerialized]
	public static bool freeMode;
	[NonSerialized]
	public static bool trafficMode;
	
	public GameObject grup_1;
	public GameObject grup_2;
	public GameObject grup_3;
	public GameObject loading;
	
	public GameObject car_0;
	public GameObject car_1;
	public GameObject locked;
	
	// Use this for initialization
	
	public button_OnClick()
	{
		
		// facebook
		face = "https://www.facebook.com/examplegames.carparking";
		
		// more games
		more = "https://play.google.com/store/apps/developer?id=Example+Games";
		
		// rate the game
		rate = "market://details?id=com.examplegames.e30sahinparking";
		
		// advertisement for another game
		reklam = "market://details?id=com.examplegames.citycardriving";
	}
	
	/// <summary>
	/// These fields are static and keep their values across scene loads, so every level flag and
	/// mode flag is cleared whenever this menu starts.
	/// </summary>
	public void Start()
	{
		// levels are disabled that user can't play them free mode
		levels_button.level1 = false;
		levels_button.level2 = false;
		levels_button.level3 = false;
		levels_button.level4 = false;
		levels_button.level5 = false;
		levels_button.level6 = false;
		levels_button.level7 = false;
		levels_button.level8 = false;
		levels_button.level9 = false;
		levels_button.level10 = false;
		levels_button.level11 = false;
		levels_button.level12 = false;
		levels_button.level13 = false;
		levels_button.level14 = false;
		levels_button.level15 = false;
		levels_button.level16 = false;
		levels_button.level17 = false;
		levels_button.level18 = false;
		levels_button.level19 = false;
		levels_button.level20 = false;
		levels_button.level21 = false;
		levels_button.level22 = false;
		levels_button.level23 = false;
		levels_button.level24 = false;
		levels_button.level25 = false;
		levels_button.level26 = false;
		levels_button.level27 = false;
		levels_button.level28 = false;
		levels_button.level29 = false;
		levels_button.level30 = false;
		levels_button.level31 = false;
		levels_button.level32 = false;
		levels_button.level33 = false;
		levels_button.level34 = false;
		levels_button.level35 = false;
		levels_button.level36 = false;
		levels_button.level37 = false;
		levels_button.level38 = false;
		levels_button.level39 = false;
		levels_button.level40 = false;
		levels_button.level41 = false;
		levels_button.level42 = false;
		levels_button.level43 = false;
		levels_button.level44 = false;
		levels_button.level45 = false;
		levels_button.level46 = false;
		levels_button.level47 = false;
		levels_button.level48 = false;
		
		// variable to show that free mode is activated is disabled according to at the start
		
		freeMode = false;
		trafficMode = false;
		locked.SetActive(false);
		
		
		// Shows the saved car, and the first car when nothing is saved.
		if(PlayerPrefs.GetInt("startupCar") == 1)
		{
		    car_1.SetActive(true);
		    car_0.SetActive(false);
		}
		
		else
		{
		    car_0.SetActive(true);
		    car_1.SetActive(false);
		}
			
	}
	
	// first button named play
	public void Play()
	{	
		grup_1.SetActive(false);
		grup_2.SetActive(true);
	}
	
	// button named free mode
	public void Free()
	{
		// free mode is activated according to
		freeMode = true;
		// The loading panel is shown before the load call so it is on screen during the switch.
		loading.SetActive(true);
		Application.LoadLevel("TheCity");
	}
	
	public void Traffic()
	{
		// traffic mode is activated
		trafficMode = true;
		loading.SetActive(true);
		Application.LoadLevel("TheCity");
	}
	
	// button named parking
	public void Parking()
	{
		Application.LoadLevel("level_select_new");
	}
	
	// parking mode - back button to started interface
	public void Back_2()
	{
		grup_1.SetActive(true);
		grup_2.SetActive(false);
	}
	
	// carSelect mode - back button to started interface
	public void Back_3()
	{
		grup_1.SetActive(true);
		grup_3.SetActive(false);
		locked.SetActive(false);
		
		// Leaving car select puts the saved car back on display, so a locked car that was only
		// previewed does not stay visible.
		if(PlayerPrefs.GetInt("startupCar", 0) == 1)
		{
		    car_0.SetActive(false);
		    car_1.SetActive(true);
		}
		
		else
		{
		    car_0.SetActive(true);
		    car_1.SetActive(false);
		}
	}
	
	// button named car select
	public void CarSelect()
	{
		grup_1.SetActive(false);
		grup_3.SetActive(true);
	}
	
	public void Car_0()
	{
		car_0.SetActive(true);
		car_1.SetActive(false);
		locked.SetActive(false);
		// The first car needs no unlock, so it is always saved.
		PlayerPrefs.SetInt("startupCar", 0);
	}
	
	public void Car_1()
	{
		car_0.SetActive(false);
		car_1.SetActive(true);
		
		// The locked car is still previewed. When it is not unlocked, startupCar keeps its
		// previous value and the lock panel appears.
		if(PlayerPrefs.GetInt("level15", 0) == 5)
		{
		    PlayerPrefs.SetInt("startupCar", 1);
		    locked.SetActive(false);
		}
		
		else
		locked.SetActive(true);
	}
	
	// fourth button named facebook
	public void Face()
	{
		Application.OpenURL(face);
	}
		
	// sixth button named rate the game
	public void Rate()
	{
		Application.OpenURL(rate);
	}
	
	// second button named more
	public void More()
	{
		Application.OpenURL(more);
	}
	
	// fifth button named reklam
	public void Reklam()
	{
		Application.OpenURL(reklam);
	}
	
	// seventh button named exit
	public void Exit()
	{
		Application.Quit();
	}						
}
