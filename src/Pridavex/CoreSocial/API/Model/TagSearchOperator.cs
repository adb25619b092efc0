/*
 * Tag matching: require every tag, or at least one.
 */
namespace Pridavex.CoreSocial.API.Model
{
    public enum TagSearchOperator
    {
        RequiresAll,

        RequiresOneOrMore
    }
}
