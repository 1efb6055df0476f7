/*
 * Keeps the received-gift red dot. The record list (request type 1) is fetched once and cached in
 * GiveGiftHelper, and each refresh lights the lobby and give-gift windows, where present, when the
 * list is not empty.
 */
using ETModel;

namespace ETHotfix
{
    [RedDot(RedDotType.GiveGift)]
    public class GiveGiftRedDot: RedDotBase
    {
        public override void RequestRedDot()
        {
            // A cached list, even an empty one, is reused without another request.
            if (GiveGiftHelper.GetGiftList != null)
            {
                Refresh();
                return;
            }

            RequestRedDotAsync().Coroutine();
        }

        private void Refresh()
        {
            var isHave = GiveGiftHelper.GetGiftList.Count > 0;
            var window = Game.Scene.GetComponent<FUILobbyComponent>();
            window?.RefreshGiveGiftRedDot(isHave);

            var windowUI = Game.Scene.GetComponent<FUIGiveGiftComponent>();
            windowUI?.SetGetGiftRedDot(isHave);
        }

        private async ETVoid RequestRedDotAsync()
        {
            // A false LargessRecord flag in the login query caches an empty list with no server
            // call.
            if (UserInfoComponent.Instance.LoginQuery.LargessRecord)
            {
                var response = (G2C_Largess_Record)await SessionComponent.Instance.Session.Call(
                    new C2G_Largess_Record() {Type = 1});
                // On error nothing is cached, so the next request tries again.
                if (!response.Error.Equals(ErrorCode.ERR_Success))
                {
                    Log.Error($"请求G2C_Largess_Record失败：{response.Error}");
                    return;
                }

                GiveGiftHelper.GetGiftList = MessageHelper.Clone(response).Records;
            }
            else
            {
                GiveGiftHelper.GetGiftList = new System.Collections.Generic.List<Largess_Record>();
            }

            Refresh();
        }
    }
}
