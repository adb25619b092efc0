namespace Pridavex.CoreSocial.API.Model
{
    /// <summary>
    /// Values are offset from SocialNetwork by None and Pridavex, so Facebook = 4 here but 2 there.
    /// </summary>
    public enum UserImageSource
    {
        None,

        Pridavex,

        MySpace,

        Twitter,

				Facebook
    }
}
