/*
 * Whether a user search matches by login or by email.
 */
namespace Pridavex.CoreSocial.API.Model
{
    public enum UserSearchType
    {
        ByLogin,

        ByEmail
    }
}
