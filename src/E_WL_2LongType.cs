namespace ETHotfix
{
    /// <summary>
    /// The WL_2 free-game dragon the player picks: its value is the option index (free-game times from
    /// SlotsWL_2Helper.GetFreeGameTimes), its symbol 18 minus the value.
    /// </summary>
    public enum E_WL_2LongType
    {
        Long_0 = 0,
        Long_1 = 1,
        Long_2 = 2,
        Long_3 = 3,
        Long_4 = 4,
    }
}
