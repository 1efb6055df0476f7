/*
 * None is -1, which leaves 0 to NewPlayer, so the rooms run 0 to 3.
 */
namespace ETHotfix
{
    public enum ERoomType
    {
        None = -1,
        NewPlayer = 0,        // 新手房
        Normal = 1,           // 普通房
        Vip = 2,              // Vip房
        Rich = 3,             // 土豪房
    }
}
