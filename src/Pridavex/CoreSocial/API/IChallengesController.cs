/*
 * Declares loading challenges by list alone or by list and game, exposing the loaded challenges
 * and the list used.
 */
namespace Pridavex.CoreSocial.API
{
    using System;

    using Pridavex.CoreSocial.API.Model;

    public interface IChallengesController : IRequestController, IRequestListController
    {
        event EventHandler<RequestControllerEventArgs<IChallengesController>> ChallengesLoaded;

        Challenge[] Challenges { get; }

        ChallengesList List { get; }

        void LoadChallenges(ChallengesList list);

        void LoadChallenges(ChallengesList list, Game game);
    }
}
