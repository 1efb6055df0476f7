/*
 * New-player gift bag popup. It shows when the player is new and the new-player gift is not yet
 * claimed.
 */
namespace ETHotfix
{
    [ETModel.ActivePopupWindow("FirstLoginGiftBag")]
    public class FirstLoginGiftBagPopupWindow : ActivePopupWindowBase
    {
        //步骤-5 弹出新手礼包
        public override ActivePopupWindowBase RequestWindow()
        {
            if (UserInfoComponent.Instance.UserInfo.IsNewPlayer
                && !UserInfoComponent.Instance.GetGiftBagState(EGiftBagType.NewPlayer))
            {
                //true启动 false游戏场景启动
                Game.Scene.GetComponent<FUILoginGiftBagComponent>().ActivePopupWindow(true);
                // Saves the per-player flag that FirstLoginNovice reads later in the chain. The
                // key is the fixed prefix plus NPlayerId.
                Game.Scene.GetComponent<PlayerPrefsComponent>().Save("FirstLiginNovice" + UserInfoComponent.Instance.UserInfo.NPlayerId, true);
                return this;
            }
            return Next;
        }
    }
}
