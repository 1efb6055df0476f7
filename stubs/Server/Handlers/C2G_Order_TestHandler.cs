// Stand-in for the game server: a test order. No store took a payment for it, so it is refused and nothing is credited.
using ETHotfix;

namespace Server
{
	public class C2G_Order_TestHandler : Handler<C2G_Order_Test, G2C_Order_Test>
	{
		protected override void Run(ServerSession session, C2G_Order_Test request, G2C_Order_Test response)
		{
			response.Error = LobbyFeatures.ERR_OrderNotPaid;
			response.Message = $"order {request.OrderId} ({request.ProductId}) is not paid";
		}
	}
}
