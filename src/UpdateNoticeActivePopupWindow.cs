/*
 * Update notice popup, shown to a player who is not new when the web config's UpdateContentState
 * is 0 and WhetherPopupUpdateNotice allows it.
 */
namespace ETHotfix
{
    [ETModel.ActivePopupWindow("UpdateNotice")]
    public class UpdateNoticeActivePopupWindow : ActivePopupWindowBase
    {
        //步骤-3 弹出更新公告
        public override ActivePopupWindowBase RequestWindow()
        {
            if (!UserInfoComponent.Instance.GetIsNewPlayer()
                && WebConfigComponent.Instance.WebConfig.UpdateContentState == 0
                && UserInfoComponent.Instance.WhetherPopupUpdateNotice())
            {
                //true启动 false游戏场景启动
                Game.Scene.GetComponent<FUIUpdateNoticeComponent>().ActivePopupWindow(true);
                return this;

            }
            return Next;
        }
    }
}
