/*
 * Selects the open list or the history list of challenges.
 */
namespace Pridavex.CoreSocial.API.Model
{
    public enum ChallengesList
    {
        Open,

        History,
    }
}
