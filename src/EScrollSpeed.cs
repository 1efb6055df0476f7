/*
 * Normal is 0, and Quick follows implicitly as 1.
 */
namespace ETHotfix
{
    public enum EScrollSpeed
    {
        Normal = 0, // 普通速度
        Quick,      // 快速
    }
}
