namespace Pridavex.CoreSocial.API.Model
{
	/// <summary>
	/// An award, as listed by the achievements controller.
	/// </summary>
	public class Award
	{
	}
}
