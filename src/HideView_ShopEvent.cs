/*
 * Handles the HideView_Shop event by hiding the shop window, if one exists.
 */
namespace ETHotfix
{
    [Event("HideView_Shop")]
    public class HideView_ShopEvent : AEvent
    {
        public override void Run()
        {
            // 关闭界面
            Game.Scene.GetComponent<FUIShopComponent>()?.Hide();
        }
    }
}
