/*
 * Four multiplier states with explicit values 0 to 3, with Idle first.
 */
namespace ETHotfix
{
    public enum E_Mahjong_MultipleState
    {
        Idle = 0,
        LevelUp = 1,
        Select = 2,
        HighLight = 3
    }
}
