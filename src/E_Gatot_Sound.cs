/*
 * None is 0, NoWin is 1 and Win is 2.
 */
namespace ETHotfix
{
    public enum E_Gatot_Sound
    {
        None = 0,
        NoWin = 1,
        Win = 2,
    }
}
