namespace ETHotfix
{
    /// <summary>
    /// The Type of a settle request: 0 a normal spin (as the other games send Type = 0).
    /// </summary>
    public static class E_Slots_Nomal_Or_FreeGame
    {
        public const int Nomal = 0;
    }
}
