/*
 * None is pinned at -1, so GoldenWealth takes 0 and Rank follows as 1.
 */
namespace ETHotfix
{
    public enum EActivityView
    {
        None = -1,
        
        GoldenWealth = 0, // 通天塔
        Rank,   // 排行榜
    }
}
