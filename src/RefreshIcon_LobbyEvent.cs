/*
 * On RefreshIcon, redraws the top bar's gold, icon, VIP display and password red dots.
 */
using ETModel;

namespace ETHotfix
{
    [Event("RefreshIcon")]
    public class RefreshIcon_LobbyEvent : AEvent<UserInfo>
    {
        public override void Run(UserInfo info)
        {
            Game.Scene.GetComponent<FUILobbyTopComponent>()?.SetUserInfo(info);
        }
    }
}
