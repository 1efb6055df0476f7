/*
 * Bet states with explicit values 0 to 4, from Normal first to Blank last.
 */
namespace ETHotfix
{
    public enum E_Bet_State
    {
        Normal = 0,
        LockWithVip = 1,
        LockWithVipAndBind = 2,
        GoldNoEnough = 3,
        Blank = 4,
    }
}
