/*
 * Discount gift bag popup, shown outside a game scene to a player who is not new, when
 * GiftBagHelper allows it.
 */
namespace ETHotfix
{
    [ETModel.ActivePopupWindow("DiscountGiftBag")]
    public class DiscountGiftBagPopupWindow : ActivePopupWindowBase
    {
        //步骤-15 弹出打折礼包
        public override ActivePopupWindowBase RequestWindow()
        {
            if (!Game.Scene.GetComponent<GameSceneComponent>().IsGameEntityScene
                && !UserInfoComponent.Instance.GetIsNewPlayer()
                && GiftBagHelper.GetIsShowDiscountGiftBag())
            {
                //true启动 false游戏场景启动
                Game.Scene.GetComponent<FUIDiscountGiftBagComponent>().ActivePopupWindow(true);
                return this;

            }
            return Next;
        }
    }
}
