/*
 * Server calls for relief gold. The info request feeds FUIReliefGoldComponent.SetData, and the
 * award request shows the reward view and stores the new remaining count; errors are logged and
 * end the call.
 */
using ETModel;

namespace ETHotfix
{
    public static class ReliefGoldHelper
    {

        public static async ETVoid RequestInfoAsync()
        {
            var response = (G2C_JJJ_INFO) await SessionComponent.Instance.Session.Call(new C2G_JJJ_INFO());
            if (response.Error != ErrorCode.ERR_Success)
            {
                Log.Error("请求G2C_JJJ_INFO失败：" + response.Error);
                return;
            }
            // SetData shows the window, so it only appears once this reply arrives.
            Game.Scene.GetComponent<FUIReliefGoldComponent>().SetData(response);
        }

        public static async ETVoid RequestAwardAsync()
        {
            var response = (G2C_JJJ) await SessionComponent.Instance.Session.Call(new C2G_JJJ());
            if (response.Error != ErrorCode.ERR_Success)
            {
                Log.Error("请求G2C_JJJ_INFO失败：" + response.Error);
                return;
            }
            Game.EventSystem.Run(EventIdType.ShowView_Award, response.Rewards);
            UserInfoComponent.Instance.UserInfo.JjjRemainedNum = response.RemainedNum;
        }
        
    }
}
