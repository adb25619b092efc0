/*
 * Declares score submission, optionally for a given game, plus score creation inherited from
 * IScoreProvider.
 */
namespace Pridavex.CoreSocial.API
{
	using System;

	using Pridavex.CoreSocial.API.Model;

	public interface IScoreController : IRequestController, IScoreProvider
	{
		event EventHandler<RequestControllerEventArgs<IScoreController>> ScoreSubmitted;

		Score Score { get; }

		User User { get; }

		Game Game { get; }

		void Submit(Score score);
		void Submit(Score score, Game game);
	}
}
