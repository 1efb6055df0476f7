namespace ETHotfix
{
    /// <summary>
    /// The tiers of the big-win overlay; the name is part of the tier's sound key.
    /// </summary>
    public enum E_Slots_WinType
    {
        BigWin,
        MegaWin,
        SuperWin,
    }
}
