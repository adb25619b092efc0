namespace Pridavex.CoreSocial.API.Model
{
	/// <summary>
	/// Options of a user search.
	/// </summary>
	public class UsersControllerSearchOptions
	{
	}
}
