// Stand-in for the game server: the discount gift bags, one a DisCountGiftBagConfig row, each with
// the purchases left of five (an order credited uses one: C2G_Order_Product).
using ETHotfix;

namespace Server
{
	public class C2MH_GiftBag_Discount_InfoHandler : Handler<C2MH_GiftBag_Discount_Info, MH2C_GiftBag_Discount_Info>
	{
		protected override void Run(ServerSession session, C2MH_GiftBag_Discount_Info request, MH2C_GiftBag_Discount_Info response)
		{
			LobbyFeatures features = session.Server.FeaturesOf(session);
			foreach (DisCountGiftBagConfig row in LobbyRules.Rows<DisCountGiftBagConfig>())
			{
				features.DiscountBought.TryGetValue((int) row.Id, out int bought);
				response.Info.Add(new M_GiftBag_Discount_Item { Type = (int) row.Id, Num = LobbyFeatures.DiscountTimes - bought, TotalNum = LobbyFeatures.DiscountTimes });
			}
		}
	}
}
