// Stand-in for the leaderboard and achievement service, which is not rebuilt: it keeps what
// arrives in memory and tells the console. No server is asked.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GameCenterSingleton
{
	static GameCenterSingleton instance;

	public static GameCenterSingleton Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new GameCenterSingleton();
			}
			return instance;
		}
	}

	/// <summary>
	/// Each leaderboard's best score.
	/// </summary>
	public readonly Dictionary<string, long> scores = new Dictionary<string, long>();

	/// <summary>
	/// Each achievement's progress in percent, at most 100.
	/// </summary>
	public readonly Dictionary<string, float> achievements = new Dictionary<string, float>();

	public void ReportScore(long score, string leaderboardId)
	{
		Debug.Log("leaderboard " + leaderboardId + " <- " + score);
		long best;
		if (!scores.TryGetValue(leaderboardId, out best) || score > best)
		{
			scores[leaderboardId] = score;
		}
	}

	public void AddAchievementProgress(string achievementId, float percent)
	{
		Debug.Log("achievement " + achievementId + " += " + percent + "%");
		float progress;
		achievements.TryGetValue(achievementId, out progress);
		achievements[achievementId] = Math.Min(100f, progress + percent);
	}

	public void ReportAchievementProgress(string achievementId, float percent)
	{
		Debug.Log("achievement " + achievementId + " <- " + percent + "%");
		float progress;
		achievements.TryGetValue(achievementId, out progress);
		achievements[achievementId] = Math.Min(100f, Math.Max(progress, percent));
	}
}
