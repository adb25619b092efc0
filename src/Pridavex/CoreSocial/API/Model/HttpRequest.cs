namespace Pridavex.CoreSocial.API.Model
{
	/// <summary>
	/// An HTTP request created by the HTTP provider.
	/// </summary>
	public class HttpRequest
	{
	}
}
