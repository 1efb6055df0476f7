namespace ETHotfix
{
    /// <summary>
    /// DFDC reel symbols by number, as SlotsDFDCHelper draws them (E_DFDC_CardType names them).
    /// </summary>
    public enum SlotsDFDCNumType
    {
        Number_1 = 1,
        Number_2 = 2,
        Number_3 = 3,
        Number_4 = 4,
        Number_5 = 5,
        Number_6 = 6,
        Number_7 = 7,
        Number_8 = 8,
        Number_9 = 9,
        Number_10 = 10,
        Number_11 = 11,
        Number_12 = 12,
        Number_13 = 13,
        Number_14 = 14,
        Number_15 = 15,
        Number_16 = 16,
        Number_17 = 17,
    }
}
