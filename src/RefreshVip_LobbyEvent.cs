/*
 * On RefreshVip, redraws the top bar's user info, including VIP state and frame, then refreshes
 * the lobby's give-gift button.
 */
using ETModel;

namespace ETHotfix
{
    [Event("RefreshVip")]
    public class RefreshVip_LobbyEvent : AEvent<UserInfo>
    {
        public override void Run(UserInfo info)
        {
            Game.Scene.GetComponent<FUILobbyTopComponent>()?.SetUserInfo(info);
            Game.Scene.GetComponent<FUILobbyComponent>()?.RefreshGiveGiftButton();
        }
    }
}
