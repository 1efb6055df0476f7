/*
 * Recalculates the claimable VIP gold list, then asks the lobby, if present, to redraw its VIP red
 * dot.
 */
using ETModel;

namespace ETHotfix
{
    [RedDot(RedDotType.VIP)]
    public class VIPRedDot : RedDotBase
    {
        public override void RequestRedDot()
        {
            Refresh();
        }

        private void Refresh()
        {
            VIPHelper.SetCanGetVipGoldList();
            var windoe = Game.Scene.GetComponent<FUILobbyComponent>();
            windoe?.RefreshVIPRedDot();
        }
    }
}
