/*
 * Drives the main menu and the car select screen through clicks, taps and keys. It checks which
 * panels and cars are shown, what each choice saves to PlayerPrefs and statics, which scene loads,
 * and when the game quits. Unlocking the second car comes from saved level progress, set directly
 * in PlayerPrefs here.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void MainMenuShowsGroupsChoosesCarsAndOpensScreens()
	{
		Run("load main_menu");
		button_OnClick menu = Script<button_OnClick>();
		Assert.True(menu.grup_1.activeSelf);
		Assert.True(menu.car_0.activeSelf);
		Assert.False(menu.car_1.activeSelf);
		Assert.False(menu.locked.activeSelf);

		Run("click Play");
		Assert.True(menu.grup_2.activeSelf);
		Assert.False(menu.grup_1.activeSelf);
		Run("click Back_2");
		Assert.True(menu.grup_1.activeSelf);
		Assert.False(menu.grup_2.activeSelf);

		// The second car is only previewed while locked, and Back_3 shows the saved car again.
		Run("click CarSelect", "click Car_1");
		Assert.True(menu.grup_3.activeSelf);
		Assert.True(menu.car_1.activeSelf);
		Assert.True(menu.locked.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("startupCar"));
		Run("click Back_3");
		Assert.True(menu.car_0.activeSelf);
		Assert.False(menu.car_1.activeSelf);
		Assert.False(menu.locked.activeSelf);

		// With level15 saved as 5, picking Car_1 counts as unlocked: it saves startupCar 1 and
		// hides the locked panel.
		PlayerPrefs.SetInt("level15", 5);
		Run("click CarSelect", "click Car_1");
		Assert.Equal(1, PlayerPrefs.GetInt("startupCar"));
		Assert.False(menu.locked.activeSelf);
		Run("click Back_3");
		Assert.True(menu.car_1.activeSelf);
		Run("click Car_0");
		Assert.Equal(0, PlayerPrefs.GetInt("startupCar"));

		// Each of these buttons prints a "URL: " line. Assert.Contains checks for it as a
		// substring of the whole console output.
		Run("click Face", "click More", "click Rate", "click Reklam");
		Assert.Contains("URL: https://www.facebook.com/", Printed);
		Assert.Contains("URL: https://play.google.com/store/apps/developer", Printed);
		Assert.Contains("URL: market://details?id=com.examplegames.e30sahinparking", Printed);
		Assert.Contains("URL: market://details?id=com.examplegames.citycardriving", Printed);

		// Each mode button leaves the menu, so main_menu is loaded again before the next button is
		// clicked.
		Run("click Free");
		Assert.True(menu.loading.activeSelf);
		Assert.True(button_OnClick.freeMode);
		Assert.Equal("TheCity", Scene);
		Run("load main_menu", "click Traffic");
		Assert.True(button_OnClick.trafficMode);
		Assert.Equal("TheCity", Scene);
		Run("load main_menu", "click Parking");
		Assert.Equal("level_select_new", Scene);
		Run("load main_menu", "click Exit");
		Assert.True(Quit);
	}

	[Fact]
	public void CarSelectArrowsShowTheLockedCarAndSaveItOnceUnlocked()
	{
		Run("load car_select");
		araba_degistir select = Script<araba_degistir>();
		// GUI.drawn lists the immediate-mode controls in the order drawn. The two unlabelled 192
		// by 192 buttons at x 128 and x 1600 are the arrows.
		Assert.Equal(new[] {
			"Button \"Play\" (x:1586.78, y:900, width:248.06, height:160)",
			"Button \"Back\" (x:86.41, y:900, width:248.06, height:160)",
			"Button \"\" (x:128, y:444, width:192, height:192)",
			"Button \"\" (x:1600, y:444, width:192, height:192)",
		}, GUI.drawn);

		// (200, 500) falls inside the left arrow, which spans x 128–320 and y 444–636. (1650, 500)
		// falls inside the right arrow at x 1600–1792.
		Run("tap 200 500");
		Assert.True(select.car1.activeSelf);
		Assert.False(select.car0.activeSelf);
		Assert.Contains(GUI.drawn, drawn => drawn.StartsWith("Box \"Unlock 15 Levels\""));
		Assert.Equal(0, PlayerPrefs.GetInt("startupCar"));
		Run("tap 1650 500");
		Assert.True(select.car0.activeSelf);

		// A level 14 finished with stars unlocks the second car.
		PlayerPrefs.SetInt("levelStar_14", 2);
		// Runs a frame after the arrow tap before checking that both the saved pref and the static
		// startupCar are 1 and that no locked Box is drawn.
		Run("load car_select", "tap 1650 500", "frames 1");
		Assert.Equal(1, PlayerPrefs.GetInt("startupCar"));
		Assert.Equal(1, CarMain.startupCar);
		Assert.DoesNotContain(GUI.drawn, drawn => drawn.StartsWith("Box"));
		Run("tap 200 500", "frames 1");
		Assert.True(Script<araba_degistir>().car0.activeSelf);
		Assert.Equal(0, CarMain.startupCar);

		// (1600, 950) lies inside Play, which spans x 1586.78–1834.84 and y 900–1060. (100, 950)
		// lies inside Back, which starts at x 86.41.
		Run("tap 1600 950");
		Assert.Equal("level_select_new", Scene);
		Run("load car_select", "tap 100 950");
		Assert.Equal("main_menu", Scene);
	}

	[Fact]
	public void BackKeyStepsBackToLevelSelectThenTheMainMenuThenQuits()
	{
		// Escape from the city goes back one screen each time, and it quits only when pressed on
		// main_menu.
		Run("load main_menu", "click Free", "key Escape");
		Assert.Equal("level_select_new", Scene);
		Run("key Escape");
		Assert.Equal("main_menu", Scene);
		Assert.False(Quit);
		Run("key Escape");
		Assert.True(Quit);
	}
}
