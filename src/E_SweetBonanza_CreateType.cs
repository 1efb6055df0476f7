namespace ETHotfix
{
    /// <summary>
    /// The symbol components of the package by symbol index: 1..9 the plain symbols, 10 the
    /// scatter, 11..13 the multipliers.
    /// </summary>
    public enum E_SweetBonanza_CreateType
    {
        None = 0,
        Card_Banana = 1,
        Card_Grape = 2,
        Card_Watermelon = 3,
        Card_Peach = 4,
        Card_Apple = 5,
        Card_BlueCandy = 6,
        Card_GreenCandy = 7,
        Card_PinkCandy = 8,
        Card_RedCandy = 9,
        Card_Lollipop = 10,
        Card_Small_Multiple = 11,
        Card_Mid_Multiple = 12,
        Card_Big_Multiple = 13,
    }
}
