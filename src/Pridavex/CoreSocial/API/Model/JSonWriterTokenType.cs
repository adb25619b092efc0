/*
 * Internal token kinds for a JSON writer: none, object, array and member value.
 */
using System;

namespace Pridavex.CoreSocial.API.Model
{
    internal enum JSonWriterTokenType
    {
        Nothing,

        Object,

        Array,

        MemberValue,
    }
}
