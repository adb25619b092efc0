/*
 * Score formats that combine score, level and mode; Default is 0.
 */
namespace Pridavex.CoreSocial.API.Model
{
    public enum ScoreFormat
    {
        Default,
        ScoreOnly,
        LevelAndMode,
        LevelOnly,
        ModeOnly,
        ScoreAndLevel
    }
}
