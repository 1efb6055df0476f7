/*
 * Two game states: Idel is pinned at 0 and InGame follows as 1.
 */
namespace ETHotfix
{
    public enum EPAMAN_GameState
    {
        Idel = 0,
        InGame,
    }
}
