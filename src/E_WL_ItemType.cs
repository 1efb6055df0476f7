namespace ETHotfix
{
    /// <summary>
    /// The WL symbols its rules name (SlotsWLHelper.Calculate): the red packet, the copper coin and the
    /// six free-game dragons, which stand in for any symbol of a line.
    /// </summary>
    public enum E_WL_ItemType
    {
        RedPacket = 7,
        YellowSea = 12,
        FreeGameL = 13,
        FreeGameK = 14,
        FreeGameQ = 15,
        FreeGameJ = 16,
        FreeGame10 = 17,
        FreeGame9 = 18,
    }
}
