/*
 * None is 0 and 1 is skipped, so smallBrid is 2 and bigBrid follows as 3.
 */
namespace ETHotfix
{
    public enum EDieBoomEffectType
    {
        None = 0,

        smallBrid = 2,
        bigBrid,
    }
}
