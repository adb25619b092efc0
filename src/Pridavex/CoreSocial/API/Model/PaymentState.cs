/*
 * Internal payment states with fixed values from Unknown 0 to Pending 5.
 */
namespace Pridavex.CoreSocial.API.Model
{
    internal enum PaymentState
    {
        Unknown = 0,

        Booked = 1,

        Cancelled = 2,

        Created = 3,

        Failed = 4,

        Pending = 5
    }
}
