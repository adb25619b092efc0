using UnityEngine;
using Xunit;

public class NavigationTests
{
	static void Escape()
	{
		Play.Do("press Escape", "wait 0.1");
	}

	[Fact]
	public void AskingForALoadShowsTheLoadingOverlay()
	{
		Play.Start();
		LoadingController loading = Play.Get<LoadingController>();
		LoadingController.LoadLevel("levels");

		Assert.True(loading.loadingText.enabled && loading.loadingTexture.enabled);
		Play.Frames(1);
		Assert.Equal("levels", Application.loadedLevelName);
	}

	// A later level is next once the stars counted up to it meet its requirement, else the list.
	[Fact]
	public void TheNextLevelIsTheFirstLaterOneWhoseAluminiumIsMet()
	{
		Play.Load("runner");
		GameController.globalLevelListStars = new int[] { 3, 0, 0, 3, 0 };
		GameController.globalAluminiumLevelList = new int[] { 0, 4, 4, 4, 20 };
		LoadingController.LoadNextLevel();
		Play.Frames(1);
		Assert.Equal("runner4", Application.loadedLevelName);

		LoadingController.LoadNextLevel();
		Play.Frames(1);
		Assert.Equal("levels", Application.loadedLevelName);
	}

	// Escape works once per scene load: level to list, list to room, room quits; leaving slow motion gives the physics step back.
	[Fact]
	public void EscapeGoesBackOneStepAndQuitsFromTheRoom()
	{
		Play.Load("runner2");
		Escape();
		Assert.Equal("levels", Application.loadedLevelName);
		Escape();
		Assert.Equal("room", Application.loadedLevelName);
		Escape();
		Assert.True(Engine.quit);

		Engine.quit = false;
		Escape();
		Assert.False(Engine.quit);

		Play.Running("runner");
		Play.Block(9f, 5f, 1f, 10f);
		Play.Do("swipe up");
		Play.Until(() => GameController.isSlowMode);
		Play.Frames(2);
		Escape();
		Assert.Equal(0.02f, Time.fixedDeltaTime);
	}

	[Fact]
	public void GamepadButtonsAreFlagsForTheFrameTheyAreLetGo()
	{
		Play.Start();
		Input.SetKey(KeyCode.JoystickButton0, true);
		Play.Frames(1);
		Assert.False(LoadingController.mogaButtonA);
		Input.SetKey(KeyCode.JoystickButton0, false);
		Play.Frames(1);
		Assert.True(LoadingController.mogaButtonA && LoadingController.anyMogaButton);
		Assert.False(LoadingController.mogaButtonB);
		Play.Frames(1);
		Assert.False(LoadingController.mogaButtonA || LoadingController.anyMogaButton);
	}
}
