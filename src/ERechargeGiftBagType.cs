namespace ETHotfix
{
    /// <summary>
    /// 对应服务器的IapProduct
    /// </summary>
    public enum ERechargeGiftBagType : int
    {
        /// <summary>
        /// The values are explicit 1..7 and map one-to-one onto server product numbers. Renumbering
        /// breaks purchases.
        /// </summary>
        None = 0,
        FirstCharge = 1, //'1':首充礼包;
        LimitGiftBag_1 = 2, //"2":限时礼包1;
        LimitGiftBag_2 = 3, //"3":限时礼包2;
        LimitGiftBag_3 = 4, //"4":限时礼包3;
        MonthlyCard_1 = 5, //"5":月卡奖励;
        MonthlyCard_2 = 6, //"6":月卡持续奖励;
        WeekCard_1 = 7, //"7":周卡持续奖励;
    }
}
