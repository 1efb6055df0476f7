namespace ETHotfix
{
    /// <summary>
    /// 鱼动画类型
    /// </summary>
    public enum EFishType
    {
        /// <summary>
        /// tk2d_Fish is 0, so it is the default animation kind.
        /// </summary>
        tk2d_Fish = 0,
        spine_Fish,
    }
}
