namespace Pridavex.CoreSocial.API.Model
{
	/// <summary>
	/// A challenge, as created and handled by the challenge controllers.
	/// </summary>
	public class Challenge
	{
	}
}
