/*
 * Loads the collect-key activity state from the cached lobby-entry query into
 * ActivityInfoComponent, recomputes it, and asks the lobby, if present, to redraw its weal red
 * dot.
 */
using System.Linq;
using ETModel;

namespace ETHotfix
{
    [RedDot(RedDotType.Activity)]
    public class ActivityRedDot: RedDotBase
    {
        public override void RequestRedDot()
        {
            RequestRedDotAsync().Coroutine();
            Refresh();
        }

        private void Refresh()
        {
            var windoe = Game.Scene.GetComponent<FUILobbyComponent>();
            windoe?.RefreshWealRedDot();
        }

        private async ETVoid RequestRedDotAsync()
        {
            var response = UserInfoComponent.Instance.EnterLobbyQuery;
            ActivityInfoComponent.Instance.CollectKeyInfo.EndTime = response.CollectKeyEndTime;
            ActivityInfoComponent.Instance.CollectKeyInfo.TotalKeyCount = response.CollectKeyNum;
            // ToList copies the claimed indexes into a new list instead of keeping the message's
            // collection.
            ActivityInfoComponent.Instance.CollectKeyInfo.HaveGetIndex = response.CollectKeyIndex.ToList();
            // Runs after all three fields are set, so the calculation sees the values just copied.
            ActivityInfoComponent.Instance.CalcCollectKeyInfo();
            Refresh();
        }
    }
}
