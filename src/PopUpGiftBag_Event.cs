/*
 * Handles the PopUpGiftBag event by choosing which gift-bag window to open.
 */
namespace ETHotfix
{
    [Event("PopUpGiftBag")]
    public class PopUpGiftBag_Event : AEvent
    {
        public override void Run()
        {
            //if state is not buy then popup gift bag
            if (!UserInfoComponent.Instance.GetGiftBagState(EGiftBagType.FirstCharge))
            {
                // Until the first-charge bag is bought, its window opens without a tip; after
                // that, the discount gift bag window opens instead.
                Game.Scene.GetComponent<FUIFirstChargeViewComponent>().ShowWithNoTip();
            }
            else
            {
                Game.Scene.GetComponent<FUIDiscountGiftBagComponent>().Show();
            }
        }
    }
}
