/*
 * Only 0 and 2 are used and 1 is unnamed. Normal and Persion alias Common, and EPlayerTypeLive
 * aliases the member at 2.
 */
namespace ETHotfix
{
    public enum EPlayerType
    {
        Common = 0,
        YouTube = 2,
        Normal = Common,
        EPlayerTypeLive = YouTube,
        Persion = Common,
    }
}
