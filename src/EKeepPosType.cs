/*
 * Three keep-position kinds numbered from 0, with CantKeep as the zero default.
 */
namespace ETHotfix
{
    /// <summary>
    /// 保位类型
    /// </summary>
    public enum EKeepPosType
    {
        CantKeep = 0,
        FishKeep,
        MmjlKeep
    }
}
