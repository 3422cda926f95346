/*
 * Starts parking levels the way the level buttons do and moves the car onto the level's finish
 * object. It then checks the finish panel, the frozen clock, the star rating saved per level, the
 * level15 unlock and the star textures on the level select screen.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class ParkingTests : GameTest
{
	// Starts a parking level from the main menu, as its level button does.
	levelFinished_new Play(int level)
	{
		// "SelectLevel " plus the number clicks that level's button, which loads TheCity with the
		// level's prefab.
		Run("load main_menu", "click Parking", "click SelectLevel " + level);
		return Script<levelFinished_new>();
	}

	// Moves the car onto the level's finish, off by dx and dz, and runs a frame.
	void Park(float dx = 0, float dz = 0)
	{
		Vector3 finish = GameObject.Find("finish").transform.position;
		// InvariantCulture keeps a dot as the decimal mark in the command, whatever the current
		// culture. The frame after the move lets the finish check see the car.
		Run(string.Format(CultureInfo.InvariantCulture, "move car_0 {0} {1} {2}", finish.x + dx, finish.y, finish.z + dz), "frames 1");
	}

	static string Stars(int level)
	{
		// A level's rating shows as the name of the texture on the first child of its levelStar_N
		// object, for example "3" after a three-star finish and "0" when unplayed.
		return GameObject.Find("levelStar_" + level).transform.GetChild(0).GetComponent<Renderer>().material.mainTexture.name;
	}

	[Fact]
	public void LevelButtonStartsItsLevelAndLevelSelectShowsSavedStars()
	{
		Play(7);
		Assert.Equal("TheCity", Scene);
		Assert.NotNull(GameObject.Find("lvl7(Clone)"));
		Transform car = GameObject.Find("car_0").transform;
		Assert.Equal("(780, 6.2, -103)", car.position.ToString());
		Assert.Equal(90, car.rotation.eulerAngles.y);
		Assert.NotNull(GameObject.Find("zaman"));
		Assert.Equal(59.98f, timer.timerStatic, 3);

		Park();
		Run("key Escape");
		Assert.Equal("level_select_new", Scene);
		Assert.Equal("3", Stars(7));
		Assert.Equal("0", Stars(1));
	}

	[Fact]
	public void CarAtRestOnTheFinishEndsTheLevelAndLevel14UnlocksTheSecondCar()
	{
		// As a crash in an earlier level leaves it.
		collision_detect.gameOver = true;
		levelFinished_new level = Play(14);
		// The wheel is left held at 30 degrees so the finish can be seen releasing it and zeroing
		// the angle.
		CarExternalInput.wheelBeingHeld = true;
		CarExternalInput.wheelAngle = 30;
		Park();
		Assert.True(level.level_finished.activeSelf);
		Assert.False(level.ana_buton.activeSelf);
		Assert.Null(GameObject.Find("gameOver_objesi"));
		Assert.False(CarExternalInput.wheelBeingHeld);
		Assert.Equal(0, CarExternalInput.wheelAngle);
		// Once finished, the clock stops: ten more frames leave the time left unchanged.
		float left = timer.timerStatic;
		Run("frames 10");
		Assert.Equal(left, timer.timerStatic);
		Assert.Equal(3, PlayerPrefs.GetInt("levelStar_14"));
		Assert.Equal(5, PlayerPrefs.GetInt("level15"));

		Run("load main_menu", "click CarSelect", "click Car_1");
		Assert.Equal(1, PlayerPrefs.GetInt("startupCar"));
		Assert.False(Script<button_OnClick>().locked.activeSelf);
	}

	// The clock takes 0.02 more in the finishing frame. A replay keeps the best rating saved before.
	[Theory]
	[InlineData(20.05f, 0, 3)]
	[InlineData(19.95f, 0, 2)]
	[InlineData(6.05f, 0, 2)]
	[InlineData(5.95f, 0, 1)]
	[InlineData(5.95f, 3, 3)]
	[InlineData(20.05f, 2, 3)]
	public void StarsComeFromTheTimeLeft(float left, int saved, int stars)
	{
		// With the extra 0.02 taken in the finishing frame, 20.05 ends at 20.03 for 3 stars and
		// 19.95 at 19.93 for 2. Likewise 6.05 gives 2 and 5.95 gives 1. A saved 3 survives a
		// 1-star replay.
		PlayerPrefs.SetInt("levelStar_7", saved);
		Play(7);
		timer.timerStatic = left;
		Park();
		Assert.Equal(stars, PlayerPrefs.GetInt("levelStar_7"));
	}

	/// <summary>
	/// Each row breaks one finishing condition: the car still moving, a crash into the wall, or the
	/// car resting 0.8 off the finish in x or in z.
	/// </summary>
	[Theory]
	[InlineData("speed car_0 1", 0, 0)]
	[InlineData("hit car_0 wall", 0, 0)]
	[InlineData("frames 1", 0.8f, 0)]
	[InlineData("frames 1", 0, 0.8f)]
	public void MovingOffOrCrashedCarDoesNotFinish(string before, float dx, float dz)
	{
		levelFinished_new level = Play(7);
		Run(before);
		Park(dx, dz);
		Assert.False(level.level_finished.activeSelf);
		// A failed finish also leaves the rating for level 7 unsaved.
		Assert.Equal(0, PlayerPrefs.GetInt("levelStar_7"));
	}
}
