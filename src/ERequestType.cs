namespace ETHotfix
{
    /// <summary>
    /// 申请协议号类型
    /// </summary>
    public enum ERequestType
    {
        /// <summary>
        /// The values are explicit: 1 and 2. 0 is undefined.
        /// </summary>
        GetGive = 1,
        Record = 2,
    }
}
