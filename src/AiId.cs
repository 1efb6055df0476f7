namespace ETHotfix
{
    /// <summary>
    /// Keys for AiComponent's condition table. The values must match the keys registered in
    /// AiComponent.Awake.
    /// </summary>
    public class AiId
    {
        /// <summary>
        /// 转xx回合
        /// </summary>
        public const string TurnCount = "TurnCount";
        /// <summary>
        /// 赢超xx倍
        /// </summary>
        public const string BigWin = "BigWin";
        /// <summary>
        /// 输钱
        /// </summary>
        public const string Lose = "Lose";
        /// <summary>
        /// 特殊玩法
        /// </summary>
        public const string SpecialGame = "SpecialGame";
        /// <summary>
        /// 赢超x钱
        /// </summary>
        public const string Win = "Win";
        /// <summary>
        /// JP
        /// </summary>
        public const string Jp = "Jp";
    }
}
