using UnityEngine;
using Xunit;

public class FinishTests
{
	static void Finish()
	{
		Play.Until(() => GameController.gameState == 2, 900);
		Assert.Equal(2, GameController.gameState);
	}

	// The finish saves stars and time, unlocks the next level and shows medal and penalty time.
	[Fact]
	public void TheFinishSavesProgressAndShowsTheResult()
	{
		Play.Load("runner");
		Play.Do("wait 6");
		float time = Play.Get<GameGui>().timeCounted;

		Assert.Equal(3, PlayerPrefs.GetInt("stars runner"));
		Assert.Equal(time, PlayerPrefs.GetFloat("time runner"));
		Assert.InRange(time, 2.5f, 4f);
		Assert.Equal(1, PlayerPrefs.GetInt("unlocked runner2"));
		Assert.True(Play.Find("Result medal gold").renderer.enabled);
		Assert.Equal("<color=yellow>+0.0</color>\nTime: " + time.ToString("0.0"), Play.Find("Time summary").GetComponent<TextMesh>().text);

		Play.Do("press Escape");
		Play.Frames(1);
		Assert.Equal("levels", Application.loadedLevelName);
		Assert.Null(Play.Find("Lock 2"));
		Assert.NotNull(Play.Find("Lock 3"));
	}

	// A gold time and a star total of 30 or more are reported at the finish that reaches them.
	[Fact]
	public void GoldMedalsAndStarTotalsAreReported()
	{
		Play.Load("runner");
		GameController.globalLevelListStars[1] = 27;
		Play.Do("wait 6");
		Assert.Equal(1L, GameCenterSingleton.Instance.scores[GameController.goldMedalAndroidID]);
		Assert.Equal(100f, GameCenterSingleton.Instance.achievements["YOUR_ACHIEVEMENT_ID_30_STARS"]);
		Assert.False(GameCenterSingleton.Instance.achievements.ContainsKey("YOUR_ACHIEVEMENT_ID_60_STARS"));
	}

	// Stars are never lowered and a slower time never replaces a better one; missing bars add the penalty.
	[Fact]
	public void ProgressIsNeverMadeWorse()
	{
		Play.Load("runner");
		Play.Do("wait 6");
		float best = PlayerPrefs.GetFloat("time runner");

		Play.Do("tap Restart", "wait 4");
		Play.At(0f, 0.9f);
		Finish();
		Assert.True(Play.Get<GameGui>().timeCounted > best);
		Assert.Equal(best, PlayerPrefs.GetFloat("time runner"));

		Play.Do("tap Restart", "wait 2.1");
		Object.Destroy(Play.Find("Aluminium bar"));
		Finish();
		Play.Frames(1);
		Assert.Equal(3, PlayerPrefs.GetInt("stars runner"));
		Assert.Equal(best, PlayerPrefs.GetFloat("time runner"));
		Assert.StartsWith("<color=yellow>+12.0</color>", Play.Find("Time summary").GetComponent<TextMesh>().text);
		Assert.True(Play.Find("Result medal none").renderer.enabled);
	}

	// Next mission, restart and exit by tap, also in a level not in the list; the gamepad buttons only after the one-second guard.
	[Fact]
	public void TheFinishScreenButtonsWork()
	{
		Play.Load("runner");
		Play.Do("wait 6", "tap Next mission");
		Assert.Equal("runner2", Application.loadedLevelName);

		Play.Load("runner");
		Play.Do("wait 6", "tap Exit");
		Assert.Equal("levels", Application.loadedLevelName);

		Play.Load("runner");
		Finish();
		Play.Do("press JoystickButton1", "press JoystickButton0", "press JoystickButton2");
		Assert.Equal(2, GameController.gameState);
		Play.Do("wait 1", "press JoystickButton1");
		Assert.Equal("runner2", Application.loadedLevelName);

		Play.Load("runner");
		Finish();
		Play.Do("wait 1", "press JoystickButton0");
		Assert.Equal(0, GameController.gameState);
		Assert.Equal("runner", Application.loadedLevelName);
		Finish();
		Play.Do("wait 1", "press JoystickButton2");
		Assert.Equal("levels", Application.loadedLevelName);

		// A level that is not in the level list ends with a working finish screen too.
		Play.Start();
		Play.Do("tap Level list");
		GameController.globalLevelList = new string[] { "runner2" };
		LoadingController.LoadLevel("runner");
		Finish();
		Play.Do("tap Exit");
		Assert.Equal("levels", Application.loadedLevelName);
	}
}
