/*
 * Keeps one static flag per level, 48 in all, and turns one on when a level button is pressed
 * before the city scene loads. The flags are static, so they keep their values across scene loads,
 * and level_secimi reads them in its Awake to choose which level prefabs to spawn.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

[System.Serializable]
public class levels_button : MonoBehaviour {
	private levels_button levelsButton;
	public GameObject _pausePanel;
	protected bool _pauseStatus;
	public GameObject deathScreen;
	public GameObject dead;

	/// <summary>
	/// These names must stay "level" followed by the number, since SelectLevel looks them up by
	/// that text.
	/// </summary>
	public static bool level1;
	public static bool level2;
	public static bool level3;
	public static bool level4;
	public static bool level5;
	public static bool level6;
	public static bool level7;
	public static bool level8;
	public static bool level9;
	public static bool level10;
	public static bool level11;
	public static bool level12;
	public static bool level13;
	public static bool level14;
	public static bool level15;
	public static bool level16;
	public static bool level17;
	public static bool level18;
	public static bool level19;
	public static bool level20;
	public static bool level21;
	public static bool level22;
	public static bool level23;
	public static bool level24;
	public static bool level25;
	public static bool level26;
	public static bool level27;
	public static bool level28;
	public static bool level29;
	public static bool level30;
	public static bool level31;
	public static bool level32;
	public static bool level33;
	public static bool level34;
	public static bool level35;
	public static bool level36;
	public static bool level37;
	public static bool level38;
	public static bool level39;
	public static bool level40;
	public static bool level41;
	public static bool level42;
	public static bool level43;
	public static bool level44;
	public static bool level45;
	public static bool level46;
	public static bool level47;
	public static bool level48;

	// A level button on the level-select screen calls this with its level's number: that level's
	// flag is set and the city loads with it.
	public void SelectLevel(int level)
	{
		// Reflection turns the number into a field name, e.g. 5 gives "level5", and SetValue takes
		// null because the field is static. A number with no matching field makes GetField return
		// null, so the call throws before any scene loads.
		typeof(levels_button).GetField("level" + level).SetValue(null, true);
		Application.LoadLevel("TheCity");
	}

}
