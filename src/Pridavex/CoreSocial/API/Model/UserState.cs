/*
 * User account states with explicit values from Unknown 0 to Suspended 5.
 */
namespace Pridavex.CoreSocial.API.Model
{
    public enum UserState
    {
        #region Values

        Unknown = 0,
        Active = 1,
        Passive = 2,
        Anonymous = 3,
        Pending = 4,
        Suspended = 5
	
        #endregion
	}
}
