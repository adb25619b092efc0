namespace Pridavex.CoreSocial.API
{
	/// <summary>
	/// The error that occurred while a request controller processed its request.
	/// </summary>
	public class PridavexError
	{
	}
}
