/*
 * Device states with explicit values; Verified and Created jump to 200 and 201.
 */
namespace Pridavex.CoreSocial.API.Model
{
    public enum DeviceState
    {
        Unknown = 0,
        Freed = 1,
        Failed = 2,
        Verified = 200,
        Created = 201
    }
}
