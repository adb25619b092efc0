/*
 * Time windows for score lists: none, global, 7 days, 30 days and 24 hours.
 */
namespace Pridavex.CoreSocial.API.Model
{
    public enum ScoreSearchListTimeScope
    {
        None,

        Global,

        Days7,

        Days30,

        Hours24,
    }
}
