/*
 * Social networks, numbered 0 to 2: MySpace, Twitter and Facebook.
 */
namespace Pridavex.CoreSocial.API.Model
{
    public enum SocialNetwork
    {
        #region Social Networks

        MySpace,

        Twitter,

        Facebook,

        #endregion
    }
}
