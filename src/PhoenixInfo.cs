using System;

namespace ETHotfix
{
    /// <summary>
    /// Holds the number used to pick which phoenix is created.
    /// </summary>
    public class PhoenixInfo
    {
        /// <summary>
        /// PK时使用(已弃用)
        /// </summary>
        public int Y;

        /// <summary>
        /// 根据这个创建凤凰 
        /// </summary>
        public int Index;
    }
}
