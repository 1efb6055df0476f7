/*
 * On RefreshLv, redraws the top bar's user info, then refreshes the lobby's give-gift button; a
 * missing component is skipped.
 */
using ETModel;

namespace ETHotfix
{
    [Event("RefreshLv")]
    public class RefreshLv_LobbyEvent : AEvent<UserInfo>
    {
        public override void Run(UserInfo info)
        {
            Game.Scene.GetComponent<FUILobbyTopComponent>()?.SetUserInfo(info);
            Game.Scene.GetComponent<FUILobbyComponent>()?.RefreshGiveGiftButton();
        }
    }
}
