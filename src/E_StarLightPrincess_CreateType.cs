namespace ETHotfix
{
    /// <summary>
    /// The symbol components of the package by symbol index: 1..9 the plain symbols, 10 the
    /// scatter, 11..14 the multipliers by colour.
    /// </summary>
    public enum E_StarLightPrincess_CreateType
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
        Card_Green_Multiple = 11,
        Card_Blue_Multiple = 12,
        Card_Pink_Multiple = 13,
        Card_Gold_Multiple = 14,
    }
}
