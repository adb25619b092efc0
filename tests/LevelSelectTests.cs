using UnityEngine;
using Xunit;

public class LevelSelectTests
{
	static GameObject Part(string mission, string part)
	{
		return Play.Find(mission).transform.Find(part).gameObject;
	}

	// Stored progress is loaded on a new run and each button shows its lock, stars, medal and missing aluminium.
	[Fact]
	public void TheButtonsShowStoredProgress()
	{
		Play.Start();
		PlayerPrefs.SetInt("stars runner", 3);
		PlayerPrefs.SetFloat("time runner", 5f);
		PlayerPrefs.SetInt("unlocked runner2", 1);
		PlayerPrefs.SetInt("stars runner2", 1);
		PlayerPrefs.SetFloat("time runner2", 20f);
		LevelsList.loadedLevelsFromPrefs = false;
		Play.Do("tap Level list", "tap Back", "tap Level list");

		Assert.Equal(new int[] { 3, 1, 0, 0, 0 }, GameController.globalLevelListStars);
		Assert.Equal(2, LevelsList.finishedLevels);
		Assert.Null(Play.Find("Lock 1"));
		Assert.True(Part("Mission 1", "Level star 3").activeSelf);
		Assert.True(Part("Mission 1", "Level medal gold 1").renderer.enabled);
		Assert.True(Part("Mission 2", "Level star 1").activeSelf);
		Assert.False(Part("Mission 2", "Level star 2").activeSelf);
		Assert.True(Part("Mission 2", "Level medal none 2").renderer.enabled);
		Assert.NotNull(Play.Find("Lock 3"));

		GameController.globalAluminiumLevelList[1] = 10;
		LevelsController.UpdatePurchases();
		Play.Frames(1);
		Assert.Equal("6", Play.Find("Missing aluminium 2").GetComponent<TextMesh>().text);
		Assert.NotNull(Play.Find("Lock 2"));
	}

	// A tap selects an open level, shows its stars and medal and plays it; a locked level is not selected.
	[Fact]
	public void ATapSelectsAndPlaysAnOpenLevelOnly()
	{
		Play.Start();
		PlayerPrefs.SetInt("stars runner", 3);
		PlayerPrefs.SetFloat("time runner", 10f);
		Play.Do("tap Level list", "tap Mission 2");
		Assert.Null(LevelHolder.selectedLevel);

		Play.Do("tap Mission 1");
		Assert.Equal("Mission 1", Play.Find("Level name").GetComponent<TextMesh>().text);
		Assert.NotNull(Play.Find("Star 3"));
		Assert.True(Play.Find("Medal silver").renderer.enabled);
		Assert.False(Play.Find("Medal gold").renderer.enabled);

		Play.Do("tap Play mission");
		Assert.Equal("runner", Application.loadedLevelName);
	}

	// The stick moves the cursor and A selects the level in front of it; B clears the selection, A again plays it.
	[Fact]
	public void TheGamepadSelectsClearsAndPlays()
	{
		Play.Start();
		PlayerPrefs.SetInt("unlocked runner2", 1);
		Play.Do("tap Level list", "stick 1 0", "stick 0 0", "press JoystickButton0");
		Assert.Equal("runner2", LevelHolder.selectedLevel.levelScene);

		Play.Do("press JoystickButton1");
		Assert.Null(LevelHolder.selectedLevel);
		Assert.Equal("levels", Application.loadedLevelName);

		Play.Do("press JoystickButton0", "press JoystickButton0");
		Assert.Equal("runner2", Application.loadedLevelName);
	}

	// Cities switch by tap and by R1/L1; back (tap or B) goes to the room.
	[Fact]
	public void CitiesSwitchAndBackGoesToTheRoom()
	{
		Play.Start();
		Play.Do("tap Level list", "tap Next city");
		Assert.NotNull(Play.Find("City 2 levels"));
		Assert.Null(Play.Find("City 1 levels"));
		Assert.Null(Play.Find("Next city"));

		Play.Do("tap Previous city");
		Assert.NotNull(Play.Find("City 1 levels"));
		Assert.Null(Play.Find("Previous city"));

		Play.Do("press JoystickButton5");
		Assert.NotNull(Play.Find("City 2 levels"));
		Play.Do("press JoystickButton4");
		Assert.NotNull(Play.Find("City 1 levels"));

		Play.Do("tap Back");
		Assert.Equal("room", Application.loadedLevelName);
		Play.Do("tap Level list", "press JoystickButton1");
		Assert.Equal("room", Application.loadedLevelName);
	}

	// A purchased episode opens its first level.
	[Fact]
	public void APurchasedEpisodeUnlocks()
	{
		Play.Start();
		PlayerPrefs.SetInt("purchased_city2", 1);
		Play.Do("tap Level list", "tap Next city");
		Play.Frames(1);

		Assert.Equal(1, PlayerPrefs.GetInt("unlocked runner4"));
		Assert.Null(Play.Find("Lock 4"));
	}

	// The logo's debug tap opens every level with three stars from the 21st tap on.
	[Fact]
	public void TheTwentyFirstLogoTapOpensEveryLevel()
	{
		Play.Start();
		Play.Do("tap Level list");
		for (int i = 0; i < 20; i++)
		{
			Play.Do("tap Logo");
		}
		Assert.Equal(0, PlayerPrefs.GetInt("unlocked runner5"));

		Play.Do("tap Logo");
		Assert.Equal(1, PlayerPrefs.GetInt("unlocked runner5"));
		Assert.Equal(3, PlayerPrefs.GetInt("stars runner5"));
	}
}
