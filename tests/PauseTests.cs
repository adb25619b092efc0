using UnityEngine;
using Xunit;

public class PauseTests
{
	// The pause button freezes the run and shows the menu; resume lets it go on.
	[Fact]
	public void PauseFreezesTheRunAndResumeGoesOn()
	{
		RunnerController runner = Play.Running("runner");
		Play.Do("tap Pause");
		float x = runner.transform.position.x;
		Play.Do("wait 0.5");

		Assert.True(GameController.isPaused);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(x, runner.transform.position.x);
		Assert.NotNull(Play.Find("Pause menu"));

		Play.Do("tap Resume", "wait 0.2");
		Assert.False(GameController.isPaused);
		Assert.Null(Play.Find("Pause menu"));
		Assert.True(runner.transform.position.x > x);
	}

	// Gamepad button 7 toggles the pause; the app going away pauses and mutes, B resumes and unmutes; coming back unmutes.
	[Fact]
	public void TheGamepadAndTheAppGoingAwayPause()
	{
		Play.Running("runner");
		Play.Do("press JoystickButton7");
		Assert.True(GameController.isPaused);
		Play.Do("press JoystickButton7");
		Assert.False(GameController.isPaused);

		Play.Do("away");
		Assert.True(GameController.isPaused);
		Assert.True(ChainMusic.instance.suppress);
		Play.Do("press JoystickButton1");
		Assert.False(GameController.isPaused);
		Assert.False(ChainMusic.instance.suppress);

		Play.Do("away", "back");
		Assert.True(GameController.isPaused);
		Assert.False(ChainMusic.instance.suppress);
	}

	// Restart and exit from the pause menu.
	[Fact]
	public void ThePauseMenuRestartsAndExits()
	{
		Play.Running("runner");
		Play.Do("wait 1", "tap Pause", "tap Restart run");
		Assert.Equal(new Vector3(0f, 0.9f, 0f), Play.Get<RunnerController>().transform.position);
		Assert.False(GameController.isPaused);

		Play.Do("tap Pause", "tap Exit run");
		Assert.Equal("levels", Application.loadedLevelName);
	}

	// The timer runs only in play, not in the countdown, a pause, the tutorial or after the end; collected bars show.
	[Fact]
	public void TheHudTimerRunsOnlyInPlayAndBarsShow()
	{
		Play.Load("runner2");
		GameGui gui = Play.Get<GameGui>();
		Play.Do("wait 1.5");
		Assert.Equal(0f, gui.timeCounted);
		Assert.Equal("Time: 0.0", Play.Find("Timer").GetComponent<TextMesh>().text);

		Play.Do("wait 0.9");
		Assert.True(GameController.isTutorialVisible);
		float shown = gui.timeCounted;
		Assert.True(shown > 0f);
		Play.Do("wait 0.5");
		Assert.Equal(shown, gui.timeCounted);

		Play.Do("tap", "wait 0.2", "tap Pause");
		shown = gui.timeCounted;
		Play.Do("wait 0.5");
		Assert.Equal(shown, gui.timeCounted);
		Assert.NotNull(Play.Find("Collected 1"));
		Assert.Null(Play.Find("Collected 2"));

		Play.Do("tap Resume");
		Play.At(33f, 0.9f);
		Play.Do("wait 1");
		Assert.Equal(2, GameController.gameState);
		Assert.NotNull(Play.Find("Collected 2"));
		shown = gui.timeCounted;
		Play.Do("wait 0.5");
		Assert.Equal(shown, gui.timeCounted);
	}
}
