namespace ETHotfix
{
    /// <summary>
    /// 鱼倍图类型
    /// </summary>
    public enum EFishScoreType
    {
        /// <summary>
        /// Normal is 0 and BigFish is 1.
        /// </summary>
        Normal = 0,
        BigFish,
    }
}
