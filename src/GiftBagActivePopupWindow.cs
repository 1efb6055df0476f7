/*
 * First-charge gift bag popup. Unlike most links, it has no game-scene check, and it shows at most
 * once while WhetherPopupGiftBag stays false.
 */
namespace ETHotfix
{
    [ETModel.ActivePopupWindow("GiftBag")]
    public class GiftBagActivePopupWindow : ActivePopupWindowBase
    {
        //步骤-10 弹出首冲礼包
        public override ActivePopupWindowBase RequestWindow()
        {
            if (!UserInfoComponent.Instance.GetIsNewPlayer()
                && !UserInfoComponent.Instance.GetGiftBagState(EGiftBagType.FirstCharge)
                && !UserInfoComponent.Instance.WhetherPopupGiftBag
                && GiftBagHelper.GetIsShowFirstChargeGiftBag())
            {
                Game.Scene.GetComponent<FUIFirstChargeViewComponent>().ActivePopupWindow(true);
                // Setting the flag keeps later runs of the chain from showing this popup again.
                UserInfoComponent.Instance.WhetherPopupGiftBag = true;
                return this;
            }
            return Next;
        }
    }
}
