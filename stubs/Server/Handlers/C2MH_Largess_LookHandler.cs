// Stand-in for the game server: what became of a gift (0 waiting, 1 refused, 2 taken) and who it is
// for. A gift no one knows counts as taken.
using ETHotfix;

namespace Server
{
	public class C2MH_Largess_LookHandler : Handler<C2MH_Largess_Look, MH2C_Largess_Look>
	{
		protected override void Run(ServerSession session, C2MH_Largess_Look request, MH2C_Largess_Look response)
		{
			if (!session.Server.Gifts.TryGetValue(request.Id, out SocialGift gift))
			{
				response.State = SocialGift.Accepted;
				return;
			}
			response.State = gift.Record.Type;
			response.ReceiveAccountId = gift.ReceiverId;
		}
	}
}
