namespace Pridavex.CoreSocial.API.Model
{
	/// <summary>
	/// A game of the social API.
	/// </summary>
	public class Game
	{
	}
}
