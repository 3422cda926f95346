/*
 * On start, asks GameCapital to update its text and shows the saved coins as the score;
 * LoadAccidents loads level1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class debug : MonoBehaviour {
	public Text _coinText;
	public static int coin;

	void Start(){
		FindObjectOfType<GameCapital>().UpdateText1();
		coin = PlayerPrefs.GetInt ("coins");
		_coinText.text = "SCORE:" + coin;
	}
	public void LoadAccidents() {
		SceneManager.LoadScene ("level1");
	}

}
