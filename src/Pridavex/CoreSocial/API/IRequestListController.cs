namespace Pridavex.CoreSocial.API
{
	using Pridavex.CoreSocial.API.Model;

	/// <summary>
	/// Adds the game, user and range that a list request was made for.
	/// </summary>
	public interface IRequestListController : IRequestController
	{
        Game Game { get; }

		User User { get; }

		Range Range { get; }

		/// <summary>
		/// This property relates to <see cref="Pridavex.CoreSocial.API.Model.Range.Length"/>. Whereas the latter specifies
		/// the maximum size of the range, the ExpectedLength returns the number of elements expected to be returned
		/// by the backend. This number is always equal or less then <see cref="Pridavex.CoreSocial.API.Model.Range.Length"/>. 
		/// </summary>
		int ExpectedLength { get; }
	}
}
