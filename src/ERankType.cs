namespace ETHotfix
{
    /// <summary>
    /// 排行榜类型
    /// </summary>
    public enum ERankType
    {
        /// <summary>
        /// ERankNone is 0. The rank kinds are 1 and 2.
        /// </summary>
        ERankNone = 0,
        EFishDay = 1,       // 捕鱼日排行榜
        ESlotsDay = 2,      // 角子机日排行榜
    }
}
