using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void TheGameComesUpInTheRoomWithTheLevelListLoaded()
	{
		Play.Start();

		Assert.Equal("room", Application.loadedLevelName);
		Assert.Contains("scene: room", Play.Output);
		Assert.StartsWith("[room]", Play.Output[Play.Output.Count - 1]);
		Assert.Equal(Scenes.Levels, GameController.globalLevelList);
	}

	// The status line is the player's screen: what is drawn without text, the music, a selection by the pad at once, and the pad.
	[Fact]
	public void TheStatusLineShowsWhatIsDrawnTheMusicAndThePad()
	{
		Play.Start();
		PlayerPrefs.SetInt("egg hat", 1);
		LoadingController.LoadLevel("room");
		Play.Frames(1);
		Play.Do("tap Music");
		Assert.Contains(" | Hat trophy | shelf wood | title English | music: room music (silent)", Program.Status());
		Assert.DoesNotContain("Pad on", Program.Status());

		Play.Do("tap Level list", "press JoystickButton0");
		Assert.Contains(" | Mission 1 | ", Program.Status());
		Play.Do("press Escape");
		Assert.Contains(" | Pad on | ", Program.Status());
	}
}
