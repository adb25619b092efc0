namespace Pridavex.CoreSocial.API.Model
{
	/// <summary>
	/// An item of a game that can be loaded, purchased and downloaded.
	/// </summary>
	public class GameItem
	{
	}
}
