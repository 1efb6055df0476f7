/*
 * Builds localized login texts by passing a key and format arguments to
 * LanguageComponent.GetString.
 */
using ETModel;

namespace ETHotfix
{
    public static class LoginLanguageId
    {
        private static string GetString(string key, params object[] objs)
        {
            return LanguageComponent.Instance.GetString(key, objs);
        }

        public static string BindAwardGold(string count)
        {
            return GetString("BindAward_GoldCount", count);
        }

        /// <summary>
        /// The banned texts pass the player id as a format argument, plus the day or minute count
        /// for timed bans.
        /// </summary>
        public static string ForeverBannedContent(long id)
        {
            return GetString("Dialog_ForeverBanned", id);
        }

        public static string TimeBannedContent(long id, int days)
        {
            return GetString("Dialog_TimeBanned", id, days);
        }

        public static string TimeBannedMinuteContent(long id, int minute)
        {
            return GetString("Dialog_TimeBannedMinute", id, minute);
        }

        //时间格式化
        public static string Data(int year, int mon, int day)
        {
            // Each part is padded to at least two digits, so month 3 becomes '03'; longer values
            // such as a four-digit year stay whole.
            return GetString("AccountBanned_Data", year.ToString("00"), mon.ToString("00"),
                day.ToString("00"));
        }
    }
}
