/*
 * Copies the online award time and remaining count from the cached lobby-entry query into
 * UserInfoComponent, then refreshes the lobby top bar and the weal window if they exist.
 */
using ETModel;

namespace ETHotfix
{
    // 在线奖励
    [RedDot(RedDotType.OnlineAward)]
    public class OnlineRedDot : RedDotBase
    {
        public override void RequestRedDot()
        {
            RequestRedDotAsync();
        }

        private void Refresh()
        {
            var windoe = Game.Scene.GetComponent<FUILobbyTopComponent>();
            windoe?.RefreshOnlineAward();

            var sendWindoe = Game.Scene.GetComponent<FUIWealComponent>();
            sendWindoe?.RefreshOnlineState();
        }

        /// <summary>
        /// Runs synchronously despite its name; nothing in it waits on the network.
        /// </summary>
        private void RequestRedDotAsync()
        {
            UserInfoComponent.Instance.OnlineAwardTime = UserInfoComponent.Instance.EnterLobbyQuery.OnlineAwardTime;
            UserInfoComponent.Instance.OnlineRemainTimes = UserInfoComponent.Instance.EnterLobbyQuery.OnlineRemainTimes;
            Refresh();
        }
    }
}
