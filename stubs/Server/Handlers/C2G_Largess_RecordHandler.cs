// Stand-in for the game server: Type 1, the gifts to the player waiting to be taken; Type 2, every
// gift the player gave or got.
using ETHotfix;

namespace Server
{
	public class C2G_Largess_RecordHandler : Handler<C2G_Largess_Record, G2C_Largess_Record>
	{
		public const int Waiting = 1;

		protected override void Run(ServerSession session, C2G_Largess_Record request, G2C_Largess_Record response)
		{
			response.Type = request.Type;
			foreach (SocialGift gift in session.Server.Gifts.Values)
			{
				bool mine = request.Type == Waiting
						? gift.ReceiverId == session.AccountId && gift.Record.Type == SocialGift.Untreated
						: gift.ReceiverId == session.AccountId || gift.SenderId == session.AccountId;
				if (mine)
				{
					response.Records.Add(gift.Record);
				}
			}
		}
	}
}
