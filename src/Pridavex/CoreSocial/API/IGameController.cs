/*
 * Declares loading a game from an activity, from a game, or as the current game, optionally with
 * an updateSession flag.
 */
namespace Pridavex.CoreSocial.API
{
	using System;

	using Pridavex.CoreSocial.API.Model;

	public interface IGameController : IRequestController
	{
		event EventHandler<RequestControllerEventArgs<IGameController>> GameLoaded;

		Game Game { get; }

		void LoadGame(Activity activity);

		void LoadGame(Game game);

		void LoadCurrentGame();
        
        void LoadCurrentGame(bool updateSession);
	}
}
