/*
 * On RefreshName, redraws the top bar's gold, icon, VIP display and password red dots.
 */
using ETModel;

namespace ETHotfix
{
    [Event("RefreshName")]
    public class RefreshName_LobbyEvent : AEvent<UserInfo>
    {
        public override void Run(UserInfo info)
        {
            Game.Scene.GetComponent<FUILobbyTopComponent>()?.SetUserInfo(info);
        }
    }
}
