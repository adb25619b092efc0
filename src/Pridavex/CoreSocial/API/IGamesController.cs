/*
 * Declares game loading: each overload takes a Range, optionally a GamesList and a User, and
 * paging comes from IRequestPageableListController. The alias makes Range mean the model type.
 */
namespace Pridavex.CoreSocial.API
{
	using System;

	using Pridavex.CoreSocial.API.Model;
	using Range = Pridavex.CoreSocial.API.Model.Range;

	public interface IGamesController : IRequestController, IRequestListController, IRequestPageableListController
	{
		event EventHandler<RequestControllerEventArgs<IGamesController>> GamesLoaded;

		Game[] Games { get; }

		GamesList List { get; }

		void LoadGames(Range range);
		void LoadGames(Range range, GamesList list);

		void LoadGames(Range range, User user);
		void LoadGames(Range range, GamesList list, User user);
	}
}
