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
}
