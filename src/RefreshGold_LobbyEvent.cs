/*
 * On RefreshGold, plays the top bar's add-gold animation and shows the gold held in
 * UserInfoComponent's current UserInfo.
 */
using ETModel;

namespace ETHotfix
{
    [Event("RefreshGold")]
    public class RefreshGold_LobbyEvent : AEvent<long, bool>
    {
        public override void Run(long goldNum, bool isFromTable)
        {
            Game.Scene.GetComponent<FUILobbyTopComponent>()?.AddGold(UserInfoComponent.Instance.UserInfo);
        }
    }
}
