/*
 * Start button states with explicit values 0 to 5, from Begin first to QuickBegin last.
 */
namespace ETHotfix
{
    /// <summary>
    /// Slots StartButton状态
    /// </summary>
    public enum E_Slots_BeginState
    {
        Begin = 0,
        Auto = 1,
        FreeGame = 2,
        Stop = 3,
        StopNoClick = 4,
        QuickBegin = 5,
    }
}
