namespace ETHotfix
{
    /// <summary>
    /// Values are explicit, so members can be reordered safely. EActBn and EActFish carry the same
    /// label but are distinct values, 1 and 5.
    /// </summary>
    public enum ActivityType
    {
        EActNone = 0,

        EActBn = 1, // 捕鱼活动
        EActSs = 2, // 神兽活动
        EActJl = 3, // 百场礼金活动
        EActSlotsDfdc = 4, // 疯狂水果机活动
        EActFish = 5, // 捕鱼活动

        EActSlots = 6, // 水果机活动
        EActPaman = 7, // 扑满

        EActRecharge = 8 // 充值返水活动
    }
}
