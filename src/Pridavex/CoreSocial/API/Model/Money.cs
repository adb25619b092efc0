namespace Pridavex.CoreSocial.API.Model
{
	/// <summary>
	/// An amount of money, used for prices and stakes.
	/// </summary>
	public class Money
	{
	}
}
