/*
 * Flag bits for user update problems, which can be combined; for example, EmailTaken |
 * NameTooShort = 17.
 */
using System;

namespace Pridavex.CoreSocial.API
{
    [Flags]
    public enum UserUpdateDetailsMask
    {
        EmailTaken = 1,

        EmailInvalid = 2,

        NameTaken = 4,

        NameInvalid = 8,

        NameTooShort = 16,
        
        ImageTooLarge = 32,

        UnsupportedMimeType = 64,
    }
}
