namespace ETHotfix
{
    /// <summary>
    /// Card kinds of the StarLightPrincess game by id: 1..9 the plain symbols, 10 the scatter, then
    /// the multipliers by colour and value.
    /// </summary>
    public enum E_StarLightPrincess_CardType
    {
        None = 0,
        Card_Blue_Gem = 1,
        Card_Green_Gem = 2,
        Card_Yellow_Gem = 3,
        Card_Turquoise_Gem = 4,
        Card_Red_Gem = 5,
        Card_PinkHeart = 6,
        Card_PurpleMoon = 7,
        Card_BlueStar = 8,
        Card_GoldSun = 9,
        Card_Princess = 10,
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
        Card_Pink_Multiple_X50 = 22,
        Card_Gold_Multiple_X100 = 23,
        Card_Gold_Multiple_X250 = 24,
        Card_Gold_Multiple_X500 = 25,
    }
}
