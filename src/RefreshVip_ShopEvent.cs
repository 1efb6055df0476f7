/*
 * Passes updated user info to the shop's title label on RefreshVip, if the shop exists.
 */
namespace ETHotfix
{
    [Event("RefreshVip")]
    public class RefreshVip_ShopEvent : AEvent<UserInfo>
    {
        public override void Run(UserInfo info)
        {
            Game.Scene.GetComponent<FUIShopComponent>()?.SetTitleInfo(info);
        }
    }
}
