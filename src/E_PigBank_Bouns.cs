/*
 * None is 0, and eleven bonus members take explicit values 1 to 11, from Bonus_5X3 first to
 * Bonus_1X1 last.
 */
namespace ETHotfix
{
    public enum E_PigBank_Bouns
    {
        None = 0,
        Bonus_5X3 = 1,
        Bonus_4X3 = 2,
        Bonus_5X2 = 3,
        Bonus_3X3 = 4,
        Bonus_4X2 = 5,
        Bonus_2X3 = 6,
        Bonus_3X2 = 7,
        Bonus_2X2 = 8,
        Bonus_1X3 = 9,
        Bonus_1X2 = 10,
        Bonus_1X1 = 11,
    }
}
