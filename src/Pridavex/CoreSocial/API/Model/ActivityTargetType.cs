/*
 * Kinds of target an activity can refer to, with None as 0.
 */
namespace Pridavex.CoreSocial.API.Model
{
    public enum ActivityTargetType
    {
        None,

        Challenge,

        Score,

        Achievement,

        Friends,

        PromotionPayment,

				Facebook,

        Twitter,
    }
}
