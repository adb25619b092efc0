/*
 * Declares the single-challenge lifecycle: create with a stake, accept, reject, and submit a score
 * as the result, each with a matching event. It also inherits stake creation from IStakeProvider.
 */
namespace Pridavex.CoreSocial.API
{
    using System;

    using Pridavex.CoreSocial.API.Model;

    public interface IChallengeController : IRequestController, IStakeProvider
    {
        event EventHandler<RequestControllerEventArgs<IChallengeController>> ChallengeCreated;
        event EventHandler<RequestControllerEventArgs<IChallengeController>> ChallengeAccepted;
        event EventHandler<RequestControllerEventArgs<IChallengeController>> ChallengeRejected;
        event EventHandler<RequestControllerEventArgs<IChallengeController>> ChallengeSubmitted;

        Challenge Challenge { get; }

        /// <summary>
        /// Overloads add detail step by step: a contestant, then either mode and level or an
        /// existing Score, and optionally a Context; every overload requires a stake.
        /// </summary>
        void CreateChallenge(Money stake);
        void CreateChallenge(Money stake, User contestant);
        void CreateChallenge(Money stake, User contestant, int mode, int level);
        void CreateChallenge(Money stake, User contestant, Score score);
        void CreateChallenge(Money stake, User contestant, int mode, int level, Context context);
        void CreateChallenge(Money stake, User contestant, Score score, Context context);

        void Accept(Challenge challenge);

        void Reject(Challenge challenge);

        void SubmitResult(Challenge challenge, Score score);
    }
}
