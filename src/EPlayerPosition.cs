/*
 * Four positions numbered 0 to 3 in the order left_bottom, right_bottom, right_up, left_up.
 */
namespace ETHotfix
{
    /// <summary>
    /// 玩家位置
    /// </summary>
    public enum EPlayerPosition
    {
        left_bottom = 0,
        right_bottom,
        right_up,
        left_up,
    }
}
