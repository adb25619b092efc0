namespace Pridavex.CoreSocial.API
{
	/// <summary>
	/// The client instance that request controllers belong to.
	/// </summary>
	public class PridavexClient
	{
	}
}
