/*
 * Declares a score-loading controller. Its LoadScores overloads pick scores from a ScoreSearchList
 * by rank, by a Range, around a user or around a given score, with optional limit, mode and game.
 * Some overloads also take a score to inject. The ScoresLoaded event and the Scores, SearchList,
 * ForScore and Mode properties are declared alongside these overloads.
 */
using System;
using Pridavex.CoreSocial.API.Model;
using Range = Pridavex.CoreSocial.API.Model.Range;

namespace Pridavex.CoreSocial.API
{
    public interface IScoresController : 
        IRequestController, 
        IRequestListController, 
        IRequestPageableListController, 
        IScoreSearchListProvider
    {
		event EventHandler<RequestControllerEventArgs<IScoresController>> ScoresLoaded;
		
        #region Methods

		ScoreSearchList SearchList { get;  }

        Score[] Scores
        {
            get;
        }

        Score ForScore
        {
            get;
        }

        int Mode
        {
            get;
        }

        /// <summary>
        /// rank is a ulong, so a negative rank cannot be passed. The other rank overload adds mode
        /// and game.
        /// </summary>
        void LoadScores(ScoreSearchList list, ulong rank, int limit);

        void LoadScores(ScoreSearchList list, ulong rank, int limit, int mode, Game game);

        /// <summary>
        /// Range here is the model type from the using alias above, not System.Range.
        /// </summary>
        void LoadScores(ScoreSearchList list, Range range);

        void LoadScores(ScoreSearchList list, Range range, Score scoreToInject);

        void LoadScores(ScoreSearchList list, Range range, int mode);

        void LoadScores(ScoreSearchList list, Range range, Score scoreToInject, Game game);

        void LoadScores(ScoreSearchList list, Range range, int mode, Game game);

        void LoadScores(ScoreSearchList list, User user, int limit);

        void LoadScores(ScoreSearchList list, User user, int limit, int mode);

        void LoadScores(ScoreSearchList list, User user, int limit, int mode, Game game);

        void LoadScores(ScoreSearchList list, Score score, int limit);

        void LoadScores(ScoreSearchList list, Score score, int limit, Game game);

        #endregion
	}
}
