namespace ETHotfix
{
    public enum EGoldenWealthState
    {
        /// <summary>
        /// None is 0, and small, medium and large are 1, 2 and 3.
        /// </summary>
        None = 0,
        small,   // 小
        medium,  // 中
        large,   // 大
    }
}
