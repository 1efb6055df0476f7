// Stand-in for the game server: whether a gift bag or card may be bought: 0 yes (the payment is then
// the store's), 1 no: no product named, or a gift bag bought once only (its GiftBagConfig row, by the
// product of any of the client's three price tables, an EGiftBagType: first charge, novice, bind,
// review) that the account bought already (LobbyPlayer.Bought). A card (rows 5 to 7) may be bought
// again: the order adds its days to a card held.
using System;
using System.Linq;
using ETHotfix;

namespace Server
{
	public class C2MH_GiftBag_QueryHandler : Handler<C2MH_GiftBag_Query, MH2C_GiftBag_Query>
	{
		protected override void Run(ServerSession session, C2MH_GiftBag_Query request, MH2C_GiftBag_Query response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			int id = (int) LobbyRules.Rows<GiftBagConfig>().Where(row => row.Point == request.ProductId).Select(row => row.Id)
					.Concat(LobbyRules.Rows<GiftBagConfig_EN>().Where(row => row.Point == request.ProductId).Select(row => row.Id))
					.Concat(LobbyRules.Rows<GiftBagConfig_IOS>().Where(row => row.Point == request.ProductId).Select(row => row.Id)).FirstOrDefault();
			bool once = Enum.IsDefined(typeof(EGiftBagType), id);
			response.State = string.IsNullOrEmpty(request.ProductId) || once && player.Bought.Contains(request.ProductId)? 1 : 0;
		}
	}
}
