/*
 * Static helpers that fetch localized strings for the activity window through LanguageComponent,
 * passing numbers in as format arguments.
 */
namespace ETHotfix
{ /// <summary>
  ///活动界面 语言包
  /// </summary>
    public static class ActivityLanguageId
    {
        private static string GetString(string key, params object[] objs)
        {
            return LanguageComponent.Instance.GetString(key, objs);
        }
        /// <summary>
        /// 领取收集Key 描述
        /// </summary>
        public static string CollectKeyCondition(int total, int need)
        {
            // The arguments are passed as need, total, need, each formatted by
            // GoldHelper.ToCommasNumber, so the format string can refer to need in two places.
            return GetString("CollectKey_Condition", GoldHelper.ToCommasNumber(need), GoldHelper.ToCommasNumber(total), GoldHelper.ToCommasNumber(need));
        }
        /// <summary>
        /// 在线奖励 tip时间
        /// </summary>
        public static string OnlineTimes(int remaining, int total)
        {
            // remaining and total are passed as they are, in that order, as format arguments.
            return GetString("Tip_Online_Times", remaining, total);
        }
        /// <summary>
        /// 在线奖励button时间
        /// </summary>
        public static string OnlineButtonTime(string time)
        {
            return GetString("Button_Online_CountDown", time);
        }
    }


}
