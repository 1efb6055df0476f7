/*
 * Handles ShowView_Shop by opening one of three windows, chosen from the user's purchases: the
 * monthly card view if no normal, super or week card has been bought, otherwise the first-charge
 * view until that bag is bought, and otherwise the discount gift bag view.
 */
namespace ETHotfix
{
    [Event("ShowView_Shop")]
    public class ShowView_ShopEvent : AEvent
    {
        public override void Run()
        {
            // 打开界面
            if (!UserInfoComponent.Instance.GetIsHaveBuyMonthlyCard(EMonthltCardType.Normal_Card) && !UserInfoComponent.Instance.GetIsHaveBuyMonthlyCard(EMonthltCardType.Super_Card) &&!UserInfoComponent.Instance.GetIsHaveBuyMonthlyCard(EMonthltCardType.Week_Card))
            { 
                // This branch passes FirstRecharge as the jump type, while the other two branches
                // pass Shop.
                Game.Scene.GetComponent<FUIMonthlyCardComponent>().JumpShow(E_JumpViewType.FirstRecharge); 
            }
            else if(!UserInfoComponent.Instance.GetGiftBagState(EGiftBagType.FirstCharge))
            {
                Game.Scene.GetComponent<FUIFirstChargeViewComponent>().JumpShow(E_JumpViewType.Shop);
            }
            else
            {
                Game.Scene.GetComponent<FUIDiscountGiftBagComponent>().JumpShow(E_JumpViewType.Shop);
            }
        }
    }
    
    
}
