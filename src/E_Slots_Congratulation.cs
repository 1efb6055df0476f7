namespace ETHotfix
{
    /// <summary>
    /// The State of a free-game answer: 0 is a free game to play (as the other games test State == 0).
    /// </summary>
    public enum E_Slots_Congratulation
    {
        FreeGame = 0,
    }
}
