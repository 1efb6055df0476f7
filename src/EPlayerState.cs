namespace ETHotfix
{
    /// <summary>
    /// 玩家状态
    /// </summary>
    public enum EPlayerState
    {
        /// <summary>
        /// 进入游戏后，需要确认保位
        /// </summary>
        Idle = 0,
        /// <summary>
        /// 点击保位，等待服务器保位
        /// </summary>
        KeepTable = 1,
        /// <summary>
        /// 保位成功
        /// </summary>
        Work = 2,
        Normal = 0,
        EpsConnected = 0,
        Hide = 1,
        Protect = KeepTable,
    }
}
