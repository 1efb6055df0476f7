namespace ETHotfix
{
    /// <summary>
    /// The tip text a slots game shows under the reels: waiting, spinning, a win, or an auto spin
    /// that won nothing (SlotsHelper.GetTipString).
    /// </summary>
    public enum E_Slots_TipState
    {
        Begin = 0,
        Scroll = 1,
        Win = 2,
        AutoNoWin = 3,
    }
}
