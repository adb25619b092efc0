namespace Pridavex.CoreSocial.API.Model
{
	/// <summary>
	/// An activity, as loaded by the activities controller.
	/// </summary>
	public class Activity
	{
	}
}
