/*
 * How much of a user to load: minimal, detailed or context only.
 */
namespace Pridavex.CoreSocial.API.Model
{
    public enum UserLoadScope
    {
        Minimal,

        Detailed,

        ContextOnly,
    }
}
