namespace Pridavex.CoreSocial.API.Model
{
	/// <summary>
	/// The session that a request controller uses.
	/// </summary>
	public class Session
	{
	}
}
