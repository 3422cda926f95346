/*
 * Button handlers for the free-mode pause and death screens. Each one plays a click sound through
 * AudioManager, sets Time.timeScale back to 1 and hides panels. Resume only closes the pause
 * panel. Restart reloads the free-mode scene, and Menu loads the menu scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[System.Serializable]
public class free_buttons : MonoBehaviour
{
	CarMain carmain;
	public GameObject pausePanel;
	public GameObject deathScreen;
	public GameObject dead;
	public GameObject fo;
	public GameObject pf;

	public void Resume(){
		FindObjectOfType<AudioManager> ().Play ("button_click");
		pausePanel.SetActive (false);
		Time.timeScale = 1;
	}
	public void Restart(){
		FindObjectOfType<AudioManager> ().Play ("button_click");
		Time.timeScale = 1;
		dead.SetActive (false);
		deathScreen.SetActive (false);
		SceneManager.LoadScene ("DeathrainFreeMode");
	}
	public void Menu(){
		FindObjectOfType<AudioManager> ().Play ("button_click");
		// bonusLenght and timeScale are static and survive the scene load, so they are reset here.
		CarMain.bonusLenght = 1;
		Time.timeScale = 1;
		pausePanel.SetActive (false);
		deathScreen.SetActive (false);
		SceneManager.LoadScene ("MenuDeathRain");
	}
}
