/*
 * Keeps the client's cached mail list, sends mail list and mail operation requests, and hands the
 * replies to the mail window; MailLanguageId turns mail text keys into localized strings.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    public static class MailHelper
    {
        /// <summary>
        /// Null until the first successful list response; Show and the mail push handler treat null
        /// as not loaded.
        /// </summary>
        public static IList<M_Mail> MailList { get; set; }
        
        public static async ETVoid RequestMailListAsync()
        {
            Game.EventSystem.Run("ShowWaitingDefault");
            G2C_Mail_List resp = (G2C_Mail_List)await SessionComponent.Instance.Session.Call(new C2G_Mail_List(), true);
            // On error the waiting view is hidden and the error is logged; MailList stays as it
            // was and the window is not shown.
            if (resp.Error!=ErrorCode.ERR_Success)
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error($"请求C2G_Mail_List失败：{resp.Error}");
                return;
            }
            Game.EventSystem.Run("HideWaiting");
            MailList = resp.Mails;
            Game.Scene.GetComponent<FUIMailComponent>().RefreshData();
        }
        
        public static async ETVoid MailOptAsync(long id,int opt)
        {
            Game.EventSystem.Run("ShowWaitingDefault");
            G2C_Mail_Opt resp = (G2C_Mail_Opt)await SessionComponent.Instance.Session.Call(new C2G_Mail_Opt
            {
                MailId=id,
                Opt=opt
            }, true);
            if (resp.Error!=ErrorCode.ERR_Success)
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error($"请求C2G_Mail_Opt失败：{resp.Error}");
                return;
            }
            // The reply reaches MailOpt before the waiting view is hidden; on error, only the
            // waiting view closes.
            Game.Scene.GetComponent<FUIMailComponent>().MailOpt(resp.MailId,resp.State,resp.Rewards);
            Game.EventSystem.Run("HideWaiting");
        }
    }

    public static class MailLanguageId
    {
        private static string GetString(string key, params object[] objs)
        {
            return LanguageComponent.Instance.GetString(key, objs);
        }
            
        public static string SelectMailError => GetString("Tip_SelectMailError");

        public static string UnKnowMailState => GetString("Tip_UnKnowMailState");
        
        /// <summary>
        /// Fills the expiration text with the whole days left, as computed by
        /// FUIMailComponent.GetExpirationTime.
        /// </summary>
        public static string ExpirationTime(int time)
        {
            return GetString("Mail_ExpirationTime",time);
        }
    }
}
