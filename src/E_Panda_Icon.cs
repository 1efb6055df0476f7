namespace ETHotfix
{
    /// <summary>
    /// PANDA reel symbols as SlotsPANDAHelper draws them (E_PANDA_CardType names them): 1 to 10 the
    /// plain ones, 11 the wild (Acacia, kept off the outer reels), 12 the scatter that starts the free
    /// game: Bamboo in the reel pools, TianCheng in the rules.
    /// </summary>
    public enum E_Panda_Icon
    {
        Norma_01 = 1,
        Norma_02 = 2,
        Norma_03 = 3,
        Norma_04 = 4,
        Norma_05 = 5,
        Norma_06 = 6,
        Norma_07 = 7,
        Norma_08 = 8,
        Norma_09 = 9,
        Norma_10 = 10,
        Acacia = 11,
        Bamboo = 12,
        TianCheng = 12,
    }
}
