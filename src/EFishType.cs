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
        gold_Fish,
        // Fish ids of the lock targets the lock-skill screens pick.
        Y_jinfengghuang = 19,
        Y_jinying = 20,
        Y_caihongfenghuang = 21,
        X_zhentiangu = 23,
        X_jixieniao = 24,
        Z_Fenhonghe = 25,
        Z_Bingfenghuang = 26,
        Z_lao = 27,
        Z_shenshou = 28,
    }
}
