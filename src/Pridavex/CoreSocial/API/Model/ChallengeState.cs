/*
 * Challenge states grouped by role: participant, contestant, both, and challenger. Invalid closes
 * the list, and values count up implicitly from Assigned at 0.
 */
namespace Pridavex.CoreSocial.API.Model
{
    public enum ChallengeState
    {
        #region Participant

        Assigned,

        #endregion

        #region Contestant

        Opened,

        Done,

        #endregion

        #region Participant & Contestant

        Completed,

        #endregion

        #region Challenger

        Created,

        Invited,

        Accepted,

        Rejected,

        Cancelled,

        #endregion

        Invalid,
    }
}
