/*
 * Wraps localized text lookups for the friend screens: each property or method passes a fixed key,
 * plus any format arguments, to LanguageComponent.Instance.GetString and returns what it gives
 * back. The properties take no arguments, while the Get... methods and FriendCount forward their
 * numbers in the order received, so each localized template must expect its placeholders in that
 * same order. Nothing is cached, so every access performs a fresh lookup in the current language.
 */
using System.Text;

namespace ETHotfix
{
    public static class FriendLanguageId
    {
        /// <summary>
        /// params lets callers pass any number of format values; the properties call it with none.
        /// </summary>
        private static string GetString(string key, params object[] objs)
        {
            return LanguageComponent.Instance.GetString(key, objs);
        }

        public static string Lobby
        {
            get { return GetString("Friend_Lobby"); }
        }

        public static string OnLine
        {
            get { return GetString("OtherPlayer_OnLine"); }
        }

        public static string InGame
        {
            get { return GetString("OtherPlayer_InGame"); }
        }

        public static string Anonym
        {
            get { return GetString("Text_InHideInfoState"); }
        }

        public static string GetInGameInfo(string gameName, int tableid)
        {          
            return GetString("Friend_InGameInfo", gameName, tableid);
        }

        public static string GetOffLineTimeForDay(int day)
        {
            return GetString("OtherPlayer_OffLineTimeForDay", day);
        }

        public static string GetOffLineTimeForHour(int hour)
        {
            return GetString("OtherPlayer_OffLineTimeForHours", hour);
        }

        public static string GetOffLineTimeForMinutes(int minutes)
        {
            return GetString("OtherPlayer_OffLineTimeForMinutes", minutes);
        }

        public static string GetOffLineTimeForSeconds(int seconds)
        {
            return GetString("OtherPlayer_OffLineTimeForSeconds", seconds);
        }

        /// <summary>
        /// Values reach the template in the order current, online, max, for example 12, 3, 50.
        /// </summary>
        public static string FriendCount(int current, int online, int max)
        {
            return GetString("Friend_Count", current, online, max);
        }
    }
}
