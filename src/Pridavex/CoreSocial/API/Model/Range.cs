namespace Pridavex.CoreSocial.API.Model
{
	/// <summary>
	/// The range of list entries that a list request loads.
	/// </summary>
	public class Range
	{
	}
}
