namespace Pridavex.CoreSocial.API.Model
{
	/// <summary>
	/// An achievement, as loaded and synchronized by the achievements controller.
	/// </summary>
	public class Achievement
	{
	}
}
