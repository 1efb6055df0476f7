namespace ETHotfix
{
    /// <summary>
    /// The WL free-game dragon the player picks: its value is the option index (free-game times from
    /// SlotsWLHelper.GetFreeGameTimes), its symbol 18 minus the value.
    /// </summary>
    public enum E_WL_LongType
    {
        Long_0 = 0,
        Long_1 = 1,
        Long_2 = 2,
        Long_3 = 3,
        Long_4 = 4,
    }
}
