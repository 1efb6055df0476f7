/*
 * Logs in with a device-local guest id that is created as a new GUID once and then kept in player
 * prefs under "GuestId". InitSDK must run first, since Login reads the cached id. Logout does
 * nothing.
 */
using ETModel;
using UnityEngine;
using System;

namespace ETHotfix
{
    [LoginSdk(LoginSdkType.GUEST)]
    public class GuestSDK : ISdk
    {
        //游客账号
        private string guestId;
        public void InitSDK()
        {
            //这里由于通过本地存储获得id，获取本地id都写在了initsdk里，如果后期要改请改这
            PlayerPrefsComponent playerPrefsComponent = Game.Scene.GetComponent<PlayerPrefsComponent>();
            guestId = playerPrefsComponent.Load<string>("GuestId", null);
            // A missing or empty stored id, for example after LogoutWithClear saves an empty one,
            // makes a new GUID here.
            if (string.IsNullOrEmpty(guestId))
            {
                guestId = Guid.NewGuid().ToString();
                playerPrefsComponent.Save<string>("GuestId", guestId);
            }
        }

        public void Login()
        {
            LoginSaveInfo info = Game.Scene.GetComponent<LoginSdkComponent>().LoginSaveInfo;
            info.account = guestId;
            LoginHelper.OnLoginAsync(info, false).Coroutine();
        }
        public void Logout()
        {
        }
    }
}
