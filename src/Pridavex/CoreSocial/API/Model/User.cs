namespace Pridavex.CoreSocial.API.Model
{
	/// <summary>
	/// A user of the social API, as loaded, searched and ranked by the controllers.
	/// </summary>
	public class User
	{
	}
}
