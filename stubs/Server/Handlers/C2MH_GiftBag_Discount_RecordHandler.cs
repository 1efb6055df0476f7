// Stand-in for the game server: the discount gift bag boxes opened lately, for the discount
// window's scrolling notice.
using ETHotfix;

namespace Server
{
	public class C2MH_GiftBag_Discount_RecordHandler : Handler<C2MH_GiftBag_Discount_Record, MH2C_GiftBag_Discount_Record>
	{
		protected override void Run(ServerSession session, C2MH_GiftBag_Discount_Record request, MH2C_GiftBag_Discount_Record response)
		{
			response.Info.AddRange(LobbyFeatures.DiscountRecords(session.Server));
		}
	}
}
