/*
 * Formatting helpers for the golden-wealth panels, plus the request that loads their data. They
 * build a cannon image URL for a type, a share text for counts 1 to 3, and a relative time text.
 * The info request shows a waiting indicator and passes a clone of a successful response to the
 * main component.
 */
using System;
using ETModel;

namespace ETHotfix
{
    public static class GoldenWealthHelper
    {
        public static string GetCannonType(int type)
        {
            return "ui://GoldenWealth/PB_"+ type;
        }

        /// <summary>
        /// Counts outside 1–3 give an empty string.
        /// </summary>
        public static string GetRatio(int count)
        {
            if (count == 1) return "5%";
            if (count == 2) return "20%";
            if (count == 3) return "60%";
            return "";
        }

        /// <summary>
        /// Both times are UTC tick counts, and the largest whole unit of the gap wins. For example,
        /// 2 h 30 min ago gives the hours text with 2, and 10 days gives the days text capped at 7.
        /// A gap under one second, or a time in the future, gives the seconds text with 0.
        /// </summary>
        public static string GetTime(long timeStamp)
        {
            DateTime currentTime = new DateTime(Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks(), DateTimeKind.Utc);
            DateTime targetTime = new DateTime(timeStamp, DateTimeKind.Utc);

            var subDays = currentTime.Subtract(targetTime).Days;
            var subHours = currentTime.Subtract(targetTime).Hours;
            var subMinutes = currentTime.Subtract(targetTime).Minutes;
            var subSeconds = currentTime.Subtract(targetTime).Seconds;

            if (subDays >= 1)
            {
                return FriendLanguageId.GetOffLineTimeForDay(subDays > 7 ? 7 : subDays);
            }

            if (subHours >= 1)
            {
                return FriendLanguageId.GetOffLineTimeForHour(subHours);
            }

            if (subMinutes >= 1)
            {
                return FriendLanguageId.GetOffLineTimeForMinutes(subMinutes);
            }

            if (subSeconds >= 1)
            {
                return FriendLanguageId.GetOffLineTimeForSeconds(subSeconds);
            }

            return FriendLanguageId.GetOffLineTimeForSeconds(0);
        }

        public static async ETVoid RequestGoldenWealthInfoAsync()
        {
            Game.EventSystem.Run("ShowWaitingDefault");
            var info = (MH2C_GoldenWealth_Info) await SessionComponent.Instance.Session.Call(new C2MH_GoldenWealth_Info(), true);
            // On an error, the waiting indicator is hidden and nothing is updated.
            if (!info.Error.Equals(0))
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error($"C2MH_GoldenWealth_Info失败：{info.Error}");
                return;
            }
            // The null-conditional call skips the update when there is no main component; the
            // message is cloned before it is handed on.
            Game.Scene.GetComponent<FUIGoldenWealthMainComponent>()?.SetData(MessageHelper.Clone(info));
            Game.EventSystem.Run("HideWaiting");
        }
    }
}
