/*
 * Plays a survival run from the room: the test checks that city parts join end to start, that a
 * stray mine is removed, and that a bar adds 100 points to the shown score. It then follows a
 * death and a restart, comparing the reported leaderboard score with the kept best.
 */
using UnityEngine;
using Xunit;

public class SurvivalTests
{
	// Job 9: the city builds ahead, a bar adds 100, the score shows; a death reports it and keeps the best.
	[Fact]
	public void TheCityBuildsItselfAndTheBestScoreIsKept()
	{
		Play.Start();
		Play.Do("tap", "tap Survival sign", "wait 6");
		Assert.Equal("survival", Application.loadedLevelName);
		CityGenerator city = Play.Get<CityGenerator>();
		RunnerController runner = Play.Get<RunnerController>();
		// The next city part must start exactly where the current one ends.
		Assert.Equal(city.currentCityPart.GetComponent<CityPart>().endTransform.position, city.nextCityPart.GetComponent<CityPart>().startTransform.position);
		Assert.Equal(0f, Play.Find("Survivor mine(Clone)").transform.position.y);
		// A mine placed far ahead at height 50 must be destroyed by the time the runner passes x
		// 31.
		GameObject lost = (GameObject)Object.Instantiate(city.minePrefab, new Vector3(1000f, 50f, 0f), Quaternion.identity);
		Play.Until(() => runner.transform.position.x > 31f);
		Assert.True(lost == null);
		Play.Do("swipe up");
		Play.Until(() => runner.transform.position.x > 47f);
		Assert.Null(Play.Find("City start"));
		Assert.Equal(100, GameController.survivalPoints);
		Assert.Equal("Score: " + (DistanceCounter.distance + 100), Play.Find("Score").guiText.text);
		Play.Until(() => GameController.gameState == 1);
		Play.Frames(1);
		long best = GameCenterSingleton.Instance.scores["YOUR_SURVIVAL_LEADERBOARD_ID"];
		// The reported best must be 99 or 100 above the distance, as read after the frame.
		Assert.InRange(best, DistanceCounter.distance + 99, DistanceCounter.distance + 100);
		Assert.Equal(best, PlayerPrefs.GetInt("LocalScore"));

		Play.Do("wait 1", "tap Restart", "wait 6");
		Assert.Equal(1, GameController.gameState);
		string last = Play.Output.FindLast(line => line.StartsWith("log: leaderboard YOUR_SURVIVAL_LEADERBOARD_ID"));
		// The last score logged after the restart is the final word of its line; it must lie
		// between 2 and one below the best, so LocalScore stays unchanged.
		Assert.InRange(long.Parse(last.Substring(last.LastIndexOf(' ') + 1)), 2, best - 1);
		Assert.Equal(best, PlayerPrefs.GetInt("LocalScore"));
	}
}
