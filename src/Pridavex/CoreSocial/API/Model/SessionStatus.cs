/*
 * Session states, numbered 0 to 2: expired, authenticating and authenticated.
 */
namespace Pridavex.CoreSocial.API.Model
{
    public enum SessionStatus
    {
        Expired,

        Authenticating,

        Authenticated,
    }
}
