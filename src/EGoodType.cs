namespace ETHotfix
{
    public enum EGoodType
    {
        /// <summary>
        /// Ids 1001..1004 match EChirstmasGoodsType. 1005 has no member there.
        /// </summary>
        ENone = 0,
        EGold = 1,   // 金币
        ELvExp = 2,   // 等级经验
        EVipExp = 3,   // vip经验
        EVipExpJf = 4,   // vip积分（真金充值）
        EActivity1001 = 1001,   // 圣诞节袜子
        EActivity1002 = 1002,   // 圣诞节糖果
        EActivity1003 = 1003,   // 圣诞节铃铛
        EActivity1004 = 1004,   // 圣诞节奖杯
        EActivity1005 = 1005,   // 圣诞节宝箱
    }
}
