/*
 * Polls every frame for the end of a level and, once the shared EndStateControl.EndGameState flag
 * is set while the car has nearly stopped and collision_detect.gameOver is false, activates
 * level_finished, removes gameOver_objesi, halts timer.zamanDevam and steering input, and saves a
 * one-to-three star rating. Awake picks the car object by CarMain.startupCar and caches its
 * Rigidbody, whose speed the check reads. Start arms checkFinish, Update calls finished while it
 * is set, and a completed pass clears it. Ratings come from timer.timerStatic and go to a
 * PlayerPrefs key for each levels_button flag that is set, and the closing loop keeps any higher
 * earlier rating for keys 1 to 48.
 */
using UnityEngine;

[System.Serializable]

public class levelFinished_new : MonoBehaviour {

	private CarExternalInput multi;
	private collision_detect col_det;
	private CarMain carScript;
	private EndStateControl endstate;
	private levels_button levels_button;
	private level_secimi level_secimi;
	
	/// <summary>
	/// Hidden until a finishing pass calls SetActive(true) on it.
	/// </summary>
	public GameObject level_finished;
	/// <summary>
	/// Overwritten in Awake with the chosen car's Rigidbody, so an inspector value is replaced
	/// whenever a car object is found; finished reads only its velocity.
	/// </summary>
	public Rigidbody engineRpm;
	/// <summary>
	/// Destroyed on the finishing pass, so nothing may reach it through this reference afterwards.
	/// </summary>
	public GameObject gameOver_objesi;
	/// <summary>
	/// Deactivated on the finishing pass.
	/// </summary>
	public GameObject ana_buton;
	/// <summary>
	/// Replaced in Awake when CarMain.startupCar is 0 or 1; for any other value the
	/// inspector-assigned object is used as it stands.
	/// </summary>
	public GameObject car;
	
	/// <summary>
	/// Gate between Update and finished: true from Start until one pass through finished reaches
	/// its end.
	/// </summary>
	private bool checkFinish;
	
	void Awake(){
		
		// The object is looked up by exact name, so renaming car_0 or car_1 in the scene makes
		// Find return null here.
		if (CarMain.startupCar == 0)
            car = GameObject.Find("car_0");

        if (CarMain.startupCar == 1)
            car = GameObject.Find("car_1");

        // Runs in Awake so the Rigidbody is cached before the first Update reads its velocity; it
        // needs a car object that carries a Rigidbody.
        engineRpm = car.GetComponent<Rigidbody>();
		
	}

	void Start () {
		// Arming here rather than in the declaration makes each scene load start checking again.
		checkFinish = true;
	}
	
	void Update () {
		// Once a pass completes, finished is not called again for the rest of this object's life.
		if(checkFinish)
		{
			finished();
		}
	}
	
	/// <summary>
	/// Polled every frame from Update until it succeeds once, then the checkFinish flag stops it.
	/// The level-complete screen, clock stop and star save therefore happen at most once per scene
	/// load.
	/// </summary>
	public void finished()
	{	
		// Nothing happens until another component sets this static flag; until then every call
		// returns at once.
		if(EndStateControl.EndGameState)
		{
			// The empty branch makes the finish wait: while the car still moves at 0.1 or more, or
			// a game-over is flagged, the pass is skipped and checkFinish stays true, so the test
			// repeats next frame. For example a speed of 0.05 with gameOver false goes on to the
			// finish steps, while 0.1 does not.
			if(engineRpm.velocity.magnitude >= 0.1f || collision_detect.gameOver == true){}
				
			else
			{
					// Removed before level_finished is shown, so the two screens are never active
					// together after this pass.
					Destroy(gameOver_objesi);
					level_finished.SetActive(true);
					// Clearing this static stops the clock, so timer.timerStatic holds the value
					// the ratings below are taken from.
					timer.zamanDevam = false;
					// Releasing the wheel and zeroing its angle leaves no steering input in
					// CarExternalInput once the level is over.
					CarExternalInput.wheelBeingHeld = false;
					CarExternalInput.wheelAngle = 0;
					// Hidden together with the level-complete display being shown.
					ana_buton.SetActive(false);
					
					// Each level's best rating so far, so a replay that earns fewer stars keeps it.
					int[] best = new int[49];
					// Index 0 is left unused so that best[i] lines up with key levelStar_i; a key
					// that was never saved reads as 0 here.
					for(int i = 1; i <= 48; i++)
						best[i] = PlayerPrefs.GetInt("levelStar_" + i);
					
					// Each level flag is tested on its own, with no else, so every flag that is
					// set gets its key written in this pass.
					if(levels_button.level1)
					{
						// Higher timer values earn more stars: above 20 gives 3, above 6 up to 20
						// gives 2, 6 or less gives 1. For example 21 gives 3, 20 gives 2 and 6
						// gives 1.
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_1", 3);
						
						// Both bounds are needed because the three tests are independent ifs; the
						// ranges do not overlap, so only one of them writes the key.
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_1", 2);
						
						// The lowest band also catches zero and negative timer values.
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_1", 1);
					}
					
					// Same three bands as level 1, written to levelStar_2; the blocks below repeat
					// this pattern with their own key.
					if(levels_button.level2)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_2", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_2", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_2", 1);
					}
					
					if(levels_button.level3)
					{
						// For levels 3, 4 and 5 the shared end-state flag is cleared here as well,
						// so the outer test in finished is false on later calls for these levels.
						EndStateControl.EndGameState = false;
						
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_3", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_3", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_3", 1);
					}
					
					if(levels_button.level4)
					{
						// Same clearing of the end-state flag as in the level 3 block.
						EndStateControl.EndGameState = false;
						
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_4", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_4", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_4", 1);
					}
					
					if(levels_button.level5)
					{
						// Same clearing of the end-state flag as in the level 3 and 4 blocks.
						EndStateControl.EndGameState = false;
						
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_5", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_5", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_5", 1);
					}
					
					// From level 6 on the end-state flag is left as it is and only the star key is
					// written.
					if(levels_button.level6)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_6", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_6", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_6", 1);
					}
					
					if(levels_button.level7)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_7", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_7", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_7", 1);
					}
					
					if(levels_button.level8)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_8", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_8", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_8", 1);
					}
					
					if(levels_button.level9)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_9", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_9", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_9", 1);
					}
					
					if(levels_button.level10)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_10", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_10", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_10", 1);
					}
					
					if(levels_button.level11)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_11", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_11", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_11", 1);
					}
					
					if(levels_button.level12)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_12", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_12", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_12", 1);
					}
					
					if(levels_button.level13)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_13", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_13", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_13", 1);
					}
					
					// Level 14 writes a second key besides its rating.
					if(levels_button.level14)
					{
						if(timer.timerStatic > 20)
						{
							PlayerPrefs.SetInt("levelStar_14", 3);
							// The value 5 is stored under key level15 in each of the three bands,
							// so it is written whatever rating level 14 earns.
							PlayerPrefs.SetInt("level15", 5);
						}
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
						{
							PlayerPrefs.SetInt("levelStar_14", 2);
							PlayerPrefs.SetInt("level15", 5);
						}
							
						if(timer.timerStatic <= 6)
						{
							PlayerPrefs.SetInt("levelStar_14", 1);
							PlayerPrefs.SetInt("level15", 5);
						}
					}
					
					// Only the rating is written for level 15; the level15 key set in the level 14
					// block is not touched here.
					if(levels_button.level15)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_15", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_15", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_15", 1);
					}
					
					if(levels_button.level16)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_16", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_16", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_16", 1);
					}
					
					if(levels_button.level17)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_17", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_17", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_17", 1);
					}
					
					if(levels_button.level18)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_18", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_18", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_18", 1);
					}
					
					if(levels_button.level19)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_19", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_19", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_19", 1);
					}
					
					// Thresholds stay at 20 and 6 for every level, so changing them means editing
					// each block.
					if(levels_button.level20)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_20", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_20", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_20", 1);
					}
					
					if(levels_button.level21)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_21", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_21", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_21", 1);
					}
					
					if(levels_button.level22)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_22", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_22", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_22", 1);
					}
					
					if(levels_button.level23)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_23", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_23", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_23", 1);
					}
					
					if(levels_button.level24)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_24", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_24", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_24", 1);
					}
					
					if(levels_button.level25)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_25", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_25", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_25", 1);
					}
					
					if(levels_button.level26)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_26", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_26", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_26", 1);
					}
					
					if(levels_button.level27)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_27", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_27", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_27", 1);
					}
					
					if(levels_button.level28)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_28", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_28", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_28", 1);
					}
					
					if(levels_button.level29)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_29", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_29", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_29", 1);
					}
					
					// Each block writes only its own levelStar key, so a key for a level whose
					// flag is clear keeps its saved value, subject to the restore loop below.
					if(levels_button.level30)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_30", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_30", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_30", 1);
					}
					
					if(levels_button.level31)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_31", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_31", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_31", 1);
					}
					
					if(levels_button.level32)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_32", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_32", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_32", 1);
					}
					
					if(levels_button.level33)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_33", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_33", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_33", 1);
					}
					
					if(levels_button.level34)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_34", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_34", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_34", 1);
					}
					
					if(levels_button.level35)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_35", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_35", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_35", 1);
					}
					
					if(levels_button.level36)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_36", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_36", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_36", 1);
					}
					
					if(levels_button.level37)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_37", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_37", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_37", 1);
					}
					
					if(levels_button.level38)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_38", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_38", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_38", 1);
					}
					
					if(levels_button.level39)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_39", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_39", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_39", 1);
					}

					// Same banding from here to level 48; there is no block beyond 48, which
					// matches the size of best.
					if(levels_button.level40)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_40", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_40", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_40", 1);
					}

					if(levels_button.level41)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_41", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_41", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_41", 1);
					}

					if(levels_button.level42)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_42", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_42", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_42", 1);
					}

					if(levels_button.level43)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_43", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_43", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_43", 1);
					}

					if(levels_button.level44)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_44", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_44", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_44", 1);
					}

					if(levels_button.level45)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_45", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_45", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_45", 1);
					}

					if(levels_button.level46)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_46", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_46", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_46", 1);
					}

					if(levels_button.level47)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_47", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_47", 2);
						
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_47", 1);
					}

					// Last level block; its key is also the last one covered by the array and the
					// restore loop.
					if(levels_button.level48)
					{
						if(timer.timerStatic > 20)
							PlayerPrefs.SetInt("levelStar_48", 3);
						
						if(timer.timerStatic <= 20 && timer.timerStatic >6)
							PlayerPrefs.SetInt("levelStar_48", 2);
						
						// After this, the new ratings are compared against the values read before
						// any writes.
						if(timer.timerStatic <= 6)
							PlayerPrefs.SetInt("levelStar_48", 1);
					}
					
					// Any key now lower than before is put back. For example, a level saved at 3
					// stars and replayed for 1 star is restored to 3, while one saved at 2 and
					// replayed for 3 keeps the new 3. The level15 key is outside this loop.
					for(int i = 1; i <= 48; i++)
						if(PlayerPrefs.GetInt("levelStar_" + i) < best[i])
							PlayerPrefs.SetInt("levelStar_" + i, best[i]);
					
				// Set last, so a pass that reaches this point is never repeated. A pass that bails
				// out earlier leaves checkFinish true and the check runs again next frame.
				checkFinish = false;
			}
		}
	}
}
