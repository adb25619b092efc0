/*
 * Text matching modes: prefix, like or exact match.
 */
namespace Pridavex.CoreSocial.API.Model
{
    public enum SearchOperator
    {
        Prefix,

        Like,

        ExactMatch
    }
}
