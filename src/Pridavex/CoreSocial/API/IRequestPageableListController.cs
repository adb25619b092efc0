/*
 * Adds paging to list controllers: whether a previous or next Range exists, that Range, and calls
 * that load it.
 */
namespace Pridavex.CoreSocial.API
{
	using Pridavex.CoreSocial.API.Model;

	public interface IRequestPageableListController : IRequestController, IRequestListController
	{
		bool HasPreviousRange { get; }

		Range PreviousRange { get; }

		bool HasNextRange { get; }

		Range NextRange { get; }

		void LoadNextRange();

		void LoadPreviousRange();
	}
}
