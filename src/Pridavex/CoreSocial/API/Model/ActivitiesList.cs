/*
 * Names the three activity lists: general, friends and game.
 */
namespace Pridavex.CoreSocial.API.Model
{
    public enum ActivitiesList
    {
        General,
        Friends,
        Game,
    }
}
