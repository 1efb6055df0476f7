// Stand-in for the game server: the players the player gave gold to, the latest last.
using ETHotfix;

namespace Server
{
	public class C2G_Largess_HistoryHandler : Handler<C2G_Largess_History, G2C_Largess_History>
	{
		protected override void Run(ServerSession session, C2G_Largess_History request, G2C_Largess_History response)
		{
			foreach (long id in session.Server.SocialOf(session.AccountId).GiftHistory)
			{
				response.Historys.Add(session.Server.RoleOf(session.Server.SocialOf(id)));
			}
		}
	}
}
