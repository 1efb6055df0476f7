// Stand-in for the game server: whether a gift bag or card may be bought: 0 yes (the payment is then the store's), 1 no.
using ETHotfix;

namespace Server
{
	public class C2MH_GiftBag_QueryHandler : Handler<C2MH_GiftBag_Query, MH2C_GiftBag_Query>
	{
		protected override void Run(ServerSession session, C2MH_GiftBag_Query request, MH2C_GiftBag_Query response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			response.State = string.IsNullOrEmpty(request.ProductId)? 1 : 0;
		}
	}
}
