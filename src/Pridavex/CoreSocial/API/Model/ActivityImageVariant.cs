/*
 * Three activity image sizes, small to large, numbered 0 to 2.
 */
namespace Pridavex.CoreSocial.API.Model
{
    public enum ActivityImageVariant
    {
        Small,

        Medium,

        Large,
    }
}
