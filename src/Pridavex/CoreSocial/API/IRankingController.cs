/*
 * Declares ranking lookups within a ScoreSearchList, exposing the resulting user, mode, rank,
 * score, game and total score count.
 */
namespace Pridavex.CoreSocial.API
{
	using System;

	using Pridavex.CoreSocial.API.Model;

	public interface IRankingController : IRequestController, IScoreSearchListProvider
	{
		event EventHandler<RequestControllerEventArgs<IRankingController>> RankingLoaded;

		ScoreSearchList SearchList { get; }

		User User { get; }

		int Mode { get; }

		ulong Rank { get; }

		Score Score { get; }

		Game Game { get; }

		ulong TotalScoresCount { get; }


		/// <summary>
		/// Three ways to pick the ranked entry: by a Score, by a mode, or by a user and mode; each
		/// also has an overload naming a Game.
		/// </summary>
		void LoadRanking(ScoreSearchList list, Score score);
		void LoadRanking(ScoreSearchList list, Score score, Game game);

		void LoadRanking(ScoreSearchList list, int mode);
		void LoadRanking(ScoreSearchList list, int mode, Game game);

		void LoadRanking(ScoreSearchList list, User user, int mode);
		void LoadRanking(ScoreSearchList list, User user, int mode, Game game);
	}
}
