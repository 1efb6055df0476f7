/*
 * None is 0, and three symbols each take a NoWin value followed by a Win value, 1 to 6.
 */
namespace ETHotfix
{
    public enum E_PigBankAnimState
    {
        None = 0,
        Pig_NoWin = 1,
        Pig_Win = 2,
        Bank_NoWin = 3,
        Bank_Win = 4,
        Gold_NoWin = 5,
        Gold_Win = 6,
    }
}
