/*
 * None is 0, and three idle states take explicit values 1 to 3.
 */
namespace ETHotfix
{
    public enum E_Gatot_State
    {
        None = 0,
        Idle = 1,
        Idle_BigWin = 2,
        Idle_Multiple = 3,
    }
}
