namespace ETHotfix
{
    /// <summary>
    /// String keys that identify popups. The value of SignIn is "SevenSignIn", not its member name.
    /// Code that matches popups by the string must use the value. Changing any value breaks
    /// matching against stored or received keys.
    /// </summary>
    public static class ActivePopupWindowId
    {
        /// <summary>
        /// 通知引导礼包
        /// </summary>
        public const string FirstLoginGiftBag = "FirstLoginGiftBag";

        /// <summary>
        /// 通知新手礼包
        /// </summary>
        public const string FirstLoginNovice = "FirstLoginNovice";

        /// <summary>
        /// 月卡超值金弹窗
        /// </summary>
        public const string MonthlyCardMiniMumFund = "MonthlyCardMiniMumFund";

        /// <summary>
        /// 月卡返金将到账通知
        /// </summary>
        public const string MonthlyCardDailyGold = "MonthlyCardDailyGold";

        /// <summary>
        /// 七日登录
        /// </summary>
        public const string SignIn = "SevenSignIn";

        /// <summary>
        /// 月卡
        /// </summary>
        public const string MonthlyCard = "MonthlyCard";

        /// <summary>
        /// 通知折扣礼包
        /// </summary>
        public const string DiscountGiftBag = "DiscountGiftBag";

        /// <summary>
        /// 救济金
        /// </summary>
        public const string ReliefGold = "ReliefGold";

        /// <summary>
        /// 绑定推广码
        /// </summary>
        public const string BindAward = "BindAward";

        /// <summary>
        /// 首次登录弹出
        /// </summary>
        public const string FirstLogin = "FirstLogin";

        /// <summary>
        /// 首充礼包
        /// </summary>
        public const string GiftBag = "GiftBag";

        /// <summary>
        /// 通知更新
        /// </summary>
        public const string UpdateNotice = "UpdateNotice";

        /// <summary>
        /// 问题设置
        /// </summary>
        public const string QuestionSet = "QuestionSet";
    }
}
