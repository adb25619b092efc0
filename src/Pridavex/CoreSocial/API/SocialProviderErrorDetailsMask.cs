/*
 * One flag bit per network, so values combine; for example, Facebook | MySpace = 5.
 */
using System;

namespace Pridavex.CoreSocial.API
{
    [Flags]
    public enum SocialProviderErrorDetailsMask
    {
        Facebook = 1,
        Twitter = 2,
        MySpace = 4,
    }
}
