using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the player's capital, the coins saved in prefs, on the score screen.
/// </summary>
public class GameCapital : MonoBehaviour {
	public Text _capitalText;

	public void UpdateText1(){
		_capitalText.text = "" + PlayerPrefs.GetInt ("coins");
	}
}
