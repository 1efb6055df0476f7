namespace ETHotfix
{
    /// <summary>
    /// DFDC_2 reel symbols as SlotsDFDC_2Helper draws them (E_DFDC_2CardType names them): G1 to G7 the
    /// plain ones, B8 to B15 the framed ones, 16 the scatter frame (the gong), 17 the wild (the bat).
    /// </summary>
    public enum SlotsItemType
    {
        G1 = 1,
        G2 = 2,
        G3 = 3,
        G4 = 4,
        G5 = 5,
        G6 = 6,
        G7 = 7,
        B8 = 8,
        B9 = 9,
        B10 = 10,
        B11 = 11,
        B12 = 12,
        B13 = 13,
        B14 = 14,
        B15 = 15,
        ScatterFrame = 16,
        Wild = 17,
    }
}
