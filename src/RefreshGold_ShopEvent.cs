/*
 * Updates the shop's gold label when gold changes.
 */
namespace ETHotfix
{
    [Event("RefreshGold")]
    public class RefreshGold_ShopEvent : AEvent<long,bool>
    {
        public override void Run(long goldNum,bool isFromTable)
        {
            // Changes flagged as coming from the table are skipped; goldNum is unused because
            // RefreshGold reads UserInfo.
            if (!isFromTable)
            {
                Game.Scene.GetComponent<FUIShopComponent>()?.RefreshGold();
            }
        }
    }
}
