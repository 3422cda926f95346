/*
 * Plays the driving modes of TheCity from the main menu: each test loads main_menu, clicks a mode
 * button, then sends commands and checks the car's labels, the scene's objects and the saved
 * prefs. A frame lasts 0.02 s while timeScale is 1, so frames 20 is 0.4 s of game time and frames
 * 100 is 2 s.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class DrivingTests : GameTest
{
	CarMain Drive(string mode)
	{
		Run("load main_menu", "click " + mode);
		return Script<CarMain>();
	}

	static float TimeLeft(CarMain car)
	{
		// The label reads as TIME : followed by the seconds left; the rest is parsed with the
		// invariant culture so that a decimal point parses the same on every machine.
		return float.Parse(car._timeBordered.text.Substring("TIME : ".Length), CultureInfo.InvariantCulture);
	}

	[Fact]
	public void FreeModePickupsAddScoreTimeFactorAndHorns()
	{
		CarMain car = Drive("Free");
		Assert.Equal("(632, 6.2, -220)", car.transform.position.ToString());
		Assert.NotNull(GameObject.Find("free(Clone)"));
		Assert.Null(GameObject.Find("zaman"));
		Assert.Null(GameObject.Find("t_spawner"));
		Assert.Equal("TIME : 60", car._timeBordered.text);

		// Each pickup counts 0.3 s after the car enters it.
		Run("enter car_0 coin");
		Assert.Equal(0, PlayerPrefs.GetInt("coins"));
		// 20 frames make 0.4 s, past the 0.3 s delay.
		Run("frames 20");
		Assert.Equal("SCORE: 100", car._coinText.text);
		Assert.Equal(100, PlayerPrefs.GetInt("coins"));

		// Inside the bonus the clock runs at half speed.
		Run("enter car_0 bonus", "frames 20");
		Assert.Equal("EXTRA TIME FACTOR: 2X", car._bonusLenght.text);
		float before = TimeLeft(car);
		Run("frames 100");
		// 100 frames make 2 s, which the half-speed clock turns into 1 s less, checked to two
		// decimals.
		Assert.Equal(before - 1, TimeLeft(car), 2);
		Run("exit car_0 bonus");
		Assert.Equal("EXTRA TIME FACTOR: x1", car._bonusLenght.text);

		Run("enter car_0 horn", "frames 20");
		Assert.Equal("1X", car._hornBonus.text);
		Run("enter car_0 horn", "frames 20");
		Assert.Equal("2X", car._hornBonus.text);
	}

	[Theory]
	[InlineData("wall")]
	[InlineData("child")]
	public void CrashShowsDeathAndStopsTime(string obstacle)
	{
		CarMain car = Drive("Free");
		Run("hit car_0 " + obstacle);
		Assert.True(car.dead.activeSelf);
		Assert.True(car.deathScreen.activeSelf);
		Assert.True(car.GetComponent<Rigidbody>().isKinematic);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("Sound: horn", Printed);
	}

	[Fact]
	public void PauseTogglesAndTheCountdownEndsTheRun()
	{
		CarMain car = Drive("Free");
		Run("click CheckPause");
		Assert.Equal(0, Time.timeScale);
		Assert.True(car._pausePanel.activeSelf);
		Run("click CheckPause");
		Assert.Equal(1, Time.timeScale);
		Assert.False(car._pausePanel.activeSelf);

		// 2990 frames make 59.8 s, just short of the 60 s countdown; the next 20 go past it.
		Run("frames 2990");
		Assert.False(car.deathScreen.activeSelf);
		Run("frames 20");
		Assert.Equal("TIME : 0", car._timeBordered.text);
		Assert.True(car.deathScreen.activeSelf);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void TrafficModeCountsDownPlainly()
	{
		CarMain car = Drive("Traffic");
		Assert.Equal("(56, 0, -82)", car.transform.position.ToString());
		// The Traffic start turns the car to 270 degrees about y, where Free leaves it unrotated.
		Assert.Equal(270, car.transform.rotation.eulerAngles.y);
		Assert.Null(GameObject.Find("city"));
		Assert.NotNull(GameObject.Find("t_spawner"));
		Assert.Equal("FIND YOUR WAY!", car._coinText.text);

		Run("enter car_0 bonus", "frames 30");
		Assert.True(TimeLeft(car) < 60);
	}

	[Fact]
	public void TheCarChosenInTheMenuIsDriven()
	{
		PlayerPrefs.SetInt("level15", 5);
		Run("load main_menu", "click CarSelect", "click Car_1", "click Free");
		Assert.Null(GameObject.Find("car_0"));
		Assert.Equal("(632, 6.2, -220)", GameObject.Find("car_1").transform.position.ToString());
	}
}
