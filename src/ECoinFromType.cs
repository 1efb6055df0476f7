/*
 * Five coin sources numbered from zero, with None first and Hw_Normal last at 4.
 */
namespace ETHotfix
{
    public enum ECoinFromType
    {
        None,
        SpeacialBrid,
        CommonBoss,
        LionBrid,
        Hw_Normal,
    }
}
