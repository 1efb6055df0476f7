namespace ETHotfix
{
    /// <summary>
    /// 加成效果
    /// </summary>
    public enum EEffectType
    {
        /// <summary>
        /// jinfenghuang is 2 and sysx is 3, both implicit after king. immediate is fixed at 100.
        /// </summary>
        none = 0,
        king = 1,       // 国王
        jinfenghuang,   // 金凤凰
        sysx,
        
        immediate = 100,    // 立即加成
    }
}
