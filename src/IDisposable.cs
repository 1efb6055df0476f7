namespace ETHotfix
{
    /// <summary>
    /// 对象池对象需要继承该类
    /// </summary>
    public interface IDisposable
    {
        /// <summary>
        /// Implemented by pooled objects so they can be released back.
        /// </summary>
        void Dispose();
    }
}
