namespace Pridavex.CoreSocial.API.Model
{
	/// <summary>
	/// The award list of the achievements controller.
	/// </summary>
	public class AwardList
	{
	}
}
