/*
 * On VipUp, rebuilds VIPHelper's claimable VIP gold list first, then has the lobby, if present,
 * refresh its VIP red dot.
 */
using ETModel;

namespace ETHotfix
{
    [Event("VipUp")]
    public class RefreshVipUp_LobbyEvent : AEvent
    {
        public override void Run()
        {
            VIPHelper.SetCanGetVipGoldList();
            Game.Scene.GetComponent<FUILobbyComponent>()?.RefreshVIPRedDot();
        }
    }
}
