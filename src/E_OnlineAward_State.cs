/*
 * CantGet is the zero default, CanGet is 1 and CountDown is 2.
 */
namespace ETHotfix
{
    public enum E_OnlineAward_State
    {
        CantGet = 0,
        CanGet = 1,
        CountDown = 2,
    }
}
