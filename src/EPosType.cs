/*
 * Three position spaces numbered 0 to 2, with FishScreenPos first.
 */
namespace ETHotfix
{
    /// <summary>
    /// 位置类型
    /// </summary>
    public enum EPosType
    {
        FishScreenPos = 0,
        FuiScreenPos,
        Global,
    }
}
