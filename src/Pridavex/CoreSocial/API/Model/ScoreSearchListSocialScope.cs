/*
 * Narrows a score list to friends, or None for no narrowing.
 */
namespace Pridavex.CoreSocial.API.Model
{
    public enum ScoreSearchListSocialScope
    {
        None,

        Friends,
    }
}
