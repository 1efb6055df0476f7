/*
 * None is 0, and AnimState, BroachCannon and DianCiCannon take 1 to 3.
 */
namespace ETHotfix
{
    public enum ESpecialCannon_Type
    {
        None = 0,

        AnimState,
        BroachCannon,
        DianCiCannon,
    }
}
