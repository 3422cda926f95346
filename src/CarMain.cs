/*
 * Runs the player car during play. Awake loads the saved coins, chosen car and level. Trigger
 * pickups add score, a time factor or horn charges, crashes into tagged objects end the run, and
 * FixedUpdate counts the level clock down. Its static fields outlive scene loads, and other
 * scripts read or reset them. Time.timeScale is the shared switch: a crash, running out of time
 * and pausing set it to 0, while Awake and unpausing set it back to 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class CarMain : MonoBehaviour {
	/// <summary>
	/// Seconds left on the level clock, set in the Inspector; FixedUpdate lowers it and ends the
	/// run once it is 0 or below.
	/// </summary>
	[SerializeField] private float time;
	public Text _coinText;
	public Text _usedBonus;
	public Text _bonusLenght;
	public Text _hornBonus;
	public Text _timeBordered;
	public GameObject _pausePanel;
	public GameObject deathScreen;
	public GameObject dead;
	public AudioClip horn;
	public AudioClip coinAudio;
	public AudioClip bonusAudio;

	public static int currentLevel;
	public static int startupCar; 
	public static int coin;
	public static int bonusLenght = 1;
	public static int hornBonus;

	public Transform startPoint;

	protected bool _pauseStatus;
	private bool messageFinished;

	void Awake(){
		// Loading a scene does not reset timeScale, so this restores normal speed after an earlier
		// death, time-out or pause left it at 0.
		Time.timeScale = 1;
		currentLevel = PlayerPrefs.GetInt ("currentLayer");
		if (button_OnClick.freeMode) {
			currentLevel = 0;
		}
		coin = PlayerPrefs.GetInt ("coins");
		startupCar = PlayerPrefs.GetInt ("startupCar");
	}

	IEnumerator OnTriggerEnter(Collider other)
	{
		// Unity runs an IEnumerator OnTriggerEnter as a coroutine, so each pickup takes effect 0.3
		// s of scaled game time after contact.
		yield return new WaitForSeconds (0.3f);
		if (other.tag == "coins") {
			AudioSource.PlayClipAtPoint (coinAudio, transform.position);
			// Each coin adds 100 and is saved at once, e.g. a score of 300 becomes 400 in both the
			// field and PlayerPrefs.
			coin = coin + 100;
			PlayerPrefs.SetInt ("coins", coin);
			_coinText.text = "SCORE: " + coin;
			_coinText.color = Color.black;
		} if (other.tag == "bonus") {
			AudioSource.PlayClipAtPoint (bonusAudio, transform.position);
			bonusLenght = 2;
			PlayerPrefs.SetInt ("bonusLenght", bonusLenght);
			_bonusLenght.text = "EXTRA TIME FACTOR: " + bonusLenght + "X";
			_bonusLenght.color = Color.green;
		} if (other.tag == "horn") {
			AudioSource.PlayClipAtPoint (bonusAudio, transform.position);
			hornBonus= hornBonus+1;
			_hornBonus.text = hornBonus+"X";
			_hornBonus.color = Color.green;

		}
	}

	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "GameController") {
			// A kinematic body no longer responds to physics, so the car stays where it crashed.
			GetComponent<Rigidbody> ().isKinematic = true; 
			AudioSource.PlayClipAtPoint (horn, transform.position);
			dead.SetActive (true);
			deathScreen.SetActive (true);
			Time.timeScale = 0;
		}
		if (col.gameObject.tag == "children") {
			GetComponent<Rigidbody> ().isKinematic = true; 
			AudioSource.PlayClipAtPoint (horn, transform.position);
			dead.SetActive (true);
			deathScreen.SetActive (true);
			Time.timeScale = 0;
		}
	}


	void OnTriggerExit(Collider other)
	{
		if (other.tag == "bonus") {
			// Leaving the bonus zone drops the factor back to 1, so the slower clock lasts only
			// while the car is inside it.
			bonusLenght = 1;
			_bonusLenght.text = "EXTRA TIME FACTOR: x1";
			_bonusLenght.color = Color.black;
		}
	}

	void FixedUpdate(){
		if (time > 0) {
			_timeBordered.text = "TIME : " + time;
			// Traffic mode counts down plainly. Other modes count down at 1 over the factor.
			if (button_OnClick.trafficMode.Equals(true)) {
				levelTimer (time);
			} else {
				// With factor 1 this is a plain countdown. With factor 2 the clock runs at half
				// speed while the bonus holds.
				levelTimer2 (time);
			}
		} else {
			_timeBordered.text = "TIME : 0";
			// With timeScale at 0, Unity stops calling FixedUpdate, so the death screen stays up
			// and the clock no longer changes.
			Time.timeScale = 0;
			deathScreen.SetActive (true);
		}
	}

	protected void Pause()
	{
		_pauseStatus = !_pauseStatus;
		Time.timeScale = (_pauseStatus)? 0: 1;
	}

	public void CheckPause()
	{
		Pause ();
		// This runs after Pause so the panel matches the new paused state.
		_pausePanel.SetActive (_pauseStatus);
	}

	void levelTimer(float sure){
		// The message replaces the score text only on the first tick of each instance.
		if (messageFinished == false) {
			_coinText.text = "FIND YOUR WAY!";
			_coinText.color = Color.black;
			messageFinished = true;
		}
		sure = sure - Time.deltaTime;
		time = sure;
	}
	void levelTimer2(float sure){
		// Inside FixedUpdate deltaTime is the fixed step: with a 0.02 s step and factor 2, 30 s
		// becomes 29.99 s after one tick.
		sure = sure - Time.deltaTime / bonusLenght;
		time = sure;
	}
}
