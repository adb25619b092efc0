namespace Pridavex.CoreSocial.API.Model
{
	/// <summary>
	/// A message sent through the message controller.
	/// </summary>
	public class Message
	{
	}
}
