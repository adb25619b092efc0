namespace Pridavex.CoreSocial.API.Model
{
	/// <summary>
	/// A leaderboard search list that scores are loaded for.
	/// </summary>
	public class ScoreSearchList
	{
	}
}
