/*
 * Keeps the friend-apply red dot. The apply list is fetched once and cached in Friend_Helper, and
 * each refresh shows the dot on the lobby and friend windows, where present, when the list is not
 * empty.
 */
using ETModel;

namespace ETHotfix
{
    [RedDot(RedDotType.FriendApply)]
    public class FriendApplyRedDot : RedDotBase
    {
        public override void RequestRedDot()
        {
            if (Friend_Helper.FriendApply_List != null)
            {
                Refresh();
                return;
            }

            RequestRedDotAsync().Coroutine();
        }

        private void Refresh()
        {
            var isHave = Friend_Helper.FriendApply_List.Count > 0;
            var friendWindow = Game.Scene.GetComponent<FUILobbyComponent>();
            friendWindow?.RefreshFriendRedDot(isHave);
            
            var friendView = Game.Scene.GetComponent<FUIFriendComponent>();
            friendView?.SetApplyRedDot(isHave);
        }

        private async ETVoid RequestRedDotAsync()
        {
            // When this login query flag is false, an empty list is cached without a server call.
            if (UserInfoComponent.Instance.LoginQuery.FriendApplyList)
            {
                var response = (MH2C_Friend_ApplyList) await SessionComponent.Instance.Session.Call(new C2MH_Friend_ApplyList());
                // On error the list stays null, so the next RequestRedDot fetches it again.
                if (!response.Error.Equals(ErrorCode.ERR_Success))
                {
                    Log.Error($"请求C2MH_Friend_ApplyList失败：{response.Error}");
                    return;
                }
                // The response is cloned before its list is cached.
                Friend_Helper.FriendApply_List = MessageHelper.Clone(response).List;
            }
            else
            {
                Friend_Helper.FriendApply_List = new System.Collections.Generic.List<M_Role_Base_Info>();
            }
            Refresh();
        }
    }
}
