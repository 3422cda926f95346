/*
 * Plays the Deathrain free mode, its score menu and the accident level through the engine's text
 * commands. It then checks script fields, Time.timeScale, the loaded scene and the lines the game
 * prints to the console. Console output builds up over a whole test, so the print counts only ever
 * grow.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class FreeModeTests : GameTest
{
	/// <summary>
	/// Counts literal occurrences of text in everything printed so far. Regex.Escape keeps
	/// characters such as dots or parentheses from acting as pattern syntax.
	/// </summary>
	int Printings(string text)
	{
		return Regex.Matches(Printed, Regex.Escape(text)).Count;
	}

	[Fact]
	public void PauseAndDeathButtonsPlayTheClickResumeRestartAndOpenTheMenu()
	{
		Run("load DeathrainFreeMode", "click CheckPause", "click Resume");
		Assert.False(Script<free_buttons>().pausePanel.activeSelf);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, Printings("Sound: button_click"));

		// The time scale is zeroed by hand so that the next check shows Restart itself sets it
		// back to 1, not the earlier Resume.
		Time.timeScale = 0;
		Run("click Restart");
		// This is 2, not 1, because the opening load already printed this scene once.
		Assert.Equal(2, Printings("Scene: DeathrainFreeMode"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(2, Printings("Sound: button_click"));

		// Set to 2 so that the Menu button's reset to 1 is visible.
		CarMain.bonusLenght = 2;
		Run("click CheckPause", "click Menu");
		Assert.Equal(1, CarMain.bonusLenght);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("MenuDeathRain", Scene);
		Assert.Equal(3, Printings("Sound: button_click"));
	}

	[Fact]
	public void CheckPausePausesThenResumes()
	{
		Run("load DeathrainFreeMode", "click start1", "click CheckPause");
		free_level2 level = Script<free_level2>();
		Assert.True(level.pausePanel.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Run("click CheckPause");
		Assert.False(level.pausePanel.activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ScoreScreenShowsTheSavedCoinsAndOpensTheAccidentLevel()
	{
		PlayerPrefs.SetInt("coins", 300);
		Run("load MenuDeathRain");
		Assert.Equal("SCORE:300", Script<debug>()._coinText.text);
		Assert.Equal("300", Script<GameCapital>()._capitalText.text);
		Run("click LoadAccidents");
		Assert.Equal("level1", Scene);
	}

	[Fact]
	public void AccidentLevelPlacesTeleportsAndSwapsCars()
	{
		Run("load level1");
		Transform car = GameObject.Find("car").transform;
		Assert.Equal("(233, 1.354, 150)", car.position.ToString());
		Assert.Equal(180, car.rotation.eulerAngles.y);
		Assert.Null(GameObject.Find("controller_old"));
		Assert.Equal("(233, 1.354, 53)", GameObject.Find("controller_car(Clone)").transform.position.ToString());

		Run("enter car Change");
		Assert.Equal("(233, 1.354, -200)", car.position.ToString());

		// A click only marks the swap; it happens when the level starts again.
		Run("mouse collider3D", "mouse collider31");
		Assert.True(collider3D.isPressed);
		Assert.False(GameObject.Find("collider3D").GetComponent<BoxCollider>().enabled);
		Assert.True(collider31.isPressed);
		Assert.True(GameObject.Find("collider31").GetComponent<BoxCollider>().enabled);
		Assert.NotNull(GameObject.Find("collider3D_old"));

		// Driving into the deleter reloads level1, which is the second "Scene: level1" print. The
		// swap marked by the click then takes place: collider3D_old is gone and a clone stands at
		// z -324.
		Run("enter car deleter");
		Assert.Equal(2, Printings("Scene: level1"));
		Assert.Null(GameObject.Find("collider3D_old"));
		Assert.Equal("(233, 1.354, -324)", GameObject.Find("collider3D_car(Clone)").transform.position.ToString());
	}
}
