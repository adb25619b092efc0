using UnityEngine;
using Xunit;

public class FailTests
{
	static void Die()
	{
		Play.Until(() => GameController.gameState == 1, 900);
		Assert.Equal(1, GameController.gameState);
	}

	// Death shows the ragdoll that the camera follows and the fail screen; restart and exit work; deaths are counted and reported.
	[Fact]
	public void DeathShowsTheFailScreenAndIsCounted()
	{
		Play.Running("runner5");
		Die();
		GameObject ragdoll = GameObject.FindGameObjectWithTag("Ragdoll");
		Assert.NotNull(ragdoll);
		Assert.Same(ragdoll.transform.GetChild(0), Play.Get<SmoothFollowCamera2D>().target);
		Play.Frames(1);
		Assert.Equal("Mission\nfailed", Play.Find("Result").GetComponent<TextMesh>().text);
		Assert.NotNull(Play.Find("Fast restart"));
		Assert.Equal(1, PlayerPrefs.GetInt("NumberOfDeaths"));

		Play.Do("tap Restart");
		Assert.Equal(new Vector3(0f, 0.9f, 0f), Play.Get<RunnerController>().transform.position);
		Assert.Equal(0, GameController.numberOfBars);
		Die();
		Play.Do("wait 0.1", "tap Exit");
		Assert.Equal("levels", Application.loadedLevelName);
		Assert.Equal(2L, GameCenterSingleton.Instance.scores[GameController.numberOfDeathsAndroidID]);
	}

	// A fast restart puts the runner at the last checkpoint with the bars banked there and its time.
	[Fact]
	public void FastRestartGoesBackToTheCheckpoint()
	{
		Play.Running("runner2");
		Play.Do("wait 0.5", "tap");
		Die();
		Play.Do("tap Fast restart");
		Assert.Equal(12f, Play.Get<RunnerController>().transform.position.x);
		Assert.Equal(Checkpoint.lastTime, Play.Get<GameGui>().timeCounted);
		Assert.True(Checkpoint.lastTime > 0f);
		Play.Frames(1);
		Assert.Equal(1, GameController.numberOfBars);
		Assert.Equal(2, ((AluminiumBar[])Object.FindObjectsOfType(typeof(AluminiumBar))).Length);

		Die();
		Play.Do("press JoystickButton3");
		Assert.Equal(1, GameController.gameState);
		Play.Do("wait 1", "press JoystickButton3");
		Assert.Equal(0, GameController.gameState);
		Assert.Equal(12f, Play.Get<RunnerController>().transform.position.x);
	}

	// Doors opened and mines destroyed before the checkpoint stay so after a fast restart.
	[Fact]
	public void FastRestartKeepsDoorsAndMinesBanked()
	{
		Play.Running("runner4");
		Play.Do("wait 1.2");
		Play.At(20f, -20f);
		Die();
		Play.Do("wait 0.1", "tap Fast restart");
		Play.Frames(1);
		Assert.False(Play.Find("Door leaf").GetComponent<Collider>().enabled);

		Play.Running("runner5");
		Play.Find("Homing mine").transform.position = new Vector3(30f, 0.4f, 0f);
		Die();
		Play.Do("wait 0.1", "tap Fast restart");
		Play.Frames(1);
		Assert.Null(Play.Find("Homing mine"));
		Assert.NotNull(Play.Find("Mine"));
	}
}
