/*
 * Values 1 to 10 are plain symbols. Values 11 to 25 are multiplier symbols grouped by colour, with
 * the multiplier in each name, rising from Card_Green_Multiple_X2 at 11 to Card_Red_Multiple_X500
 * at 25.
 */
namespace ETHotfix
{
    public enum E_Gatot_CardType
    {
        None = 0,
        Card_Red_Gem = 1,
        Card_Yellow_Gem = 2,
        Card_Purple_Gem = 3,
        Card_Blue_Gem = 4,
        Card_Green_Gem = 5,
        Card_Clock = 6,
        Card_Water = 7,
        Card_Lion = 8,
        Card_Ring = 9,
        Card_Gatot = 10,
        /// <summary>
        /// The fifteen multiplier values run green 11 to 16, blue 17 to 21, purple 22 and red 23 to
        /// 25. E_Gatot_CreateType has only one multiplier member per colour, 11 to 14.
        /// </summary>
        Card_Green_Multiple_X2 = 11,
        Card_Green_Multiple_X3 = 12,
        Card_Green_Multiple_X4 = 13,
        Card_Green_Multiple_X5 = 14,
        Card_Green_Multiple_X6 = 15,
        Card_Green_Multiple_X8 = 16,
        Card_Blue_Multiple_X10 = 17,
        Card_Blue_Multiple_X12 = 18,
        Card_Blue_Multiple_X15 = 19,
        Card_Blue_Multiple_X20 = 20,
        Card_Blue_Multiple_X25 = 21,
        Card_Purple_Multiple_X50 = 22,
        Card_Red_Multiple_X100 = 23,
        Card_Red_Multiple_X250 = 24,
        Card_Red_Multiple_X500 = 25,
    }
}
