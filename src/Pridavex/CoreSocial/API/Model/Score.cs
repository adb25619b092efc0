namespace Pridavex.CoreSocial.API.Model
{
	/// <summary>
	/// A score submitted to and loaded from the leaderboards.
	/// </summary>
	public class Score
	{
	}
}
