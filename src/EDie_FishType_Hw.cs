namespace ETHotfix
{
    public enum EDie_FishType_Hw
    {
        /// <summary>
        /// Crab and fish kinds are implicit 1..6. The boss kinds are explicit from 100, so adding
        /// to the first group cannot collide unless it reaches 100.
        /// </summary>
        None = 0,
        BroachCannonCrab, // 穿甲炮蟹
        DianCiFish, // 电磁鱼
        InterlinkBombCrab, // 连环炸弹蟹
        LeiChuiCrab, // 雷锤蟹
        LightningFish, // 闪电鱼
        WindFish, // 狂风鱼
        GoldenWhale = 100, // 金鲸
        Phoneix = 101, // 火凤凰    
        BeautyPeopleFish = 102, // 美人鱼    
        FireDragon = 103, // 火龙    
        GoldenWealth = 104, // 通天塔    
    }
}
