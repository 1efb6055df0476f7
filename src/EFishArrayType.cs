namespace ETHotfix
{
    /// <summary>
    /// 鱼阵类型,由鱼阵表控制,鱼阵表结构定义
    /// </summary>
    public enum EFishArrayType
    {
        /// <summary>
        /// 随机鱼阵式
        /// </summary>
        none = 0,
        /// <summary>
        /// 金银鱼阵式
        /// </summary>
        bird,
        /// <summary>
        /// 鱼鱼舞阵式
        /// </summary>
        lucky,
        /// <summary>
        /// 国王来了式
        /// </summary>
        king,
        /// <summary>
        /// 玩家赢下鱼阵式
        /// </summary>
        card,
        /// <summary>
        /// 鱼鱼炸弹会来式
        /// </summary>
        boom,
        /// <summary>
        /// BOSS来袭
        /// </summary>
        boss,
        /// <summary>
        /// 大炮鱼水立方式
        /// </summary>
        fire,
        /// <summary>
        /// 神兽出现阵
        /// </summary>
        sss = 9,
        /// <summary>
        /// 4屏神兽
        /// </summary>
        sss_4,
        /// <summary>
        /// 最终BOSS
        /// </summary>
        final_boss,
        /// <summary>
        /// BOSS鱼临近
        /// </summary>
        boss_fish,
        /// <summary>
        /// 小群BOSS鱼临近
        /// </summary>
        small_boss_fish = 14,
        
        /// <summary>
        /// 四圣兽
        /// </summary>
        sy = 100,
        /// <summary>
        /// 四祥瑞
        /// </summary>
        sx,
        
        /// <summary>
        /// 通天塔鱼阵
        /// </summary>
        goldenWealth = 1000,
        // A fish that kills the fish listed in its compose column, one that kills the fish of its
        // kind, and the SSS kill-all fish.
        Compose = 20,
        KillFish,
        fu3_sss,
    }
}
