// Stand-in for the game server: what the lobby asks on entering; here, the gifting fee (per mille)
// and the gold the player may still give today.
using ETHotfix;

namespace Server
{
	public class C2MH_EnterLobby_QueryHandler : Handler<C2MH_EnterLobby_Query, MH2C_EnterLobby_Query>
	{
		protected override void Run(ServerSession session, C2MH_EnterLobby_Query request, MH2C_EnterLobby_Query response)
		{
			SocialPlayer player = session.Server.SocialOf(session.AccountId);
			if (player == null)
			{
				return;
			}
			response.LargessPoundage = SocialPlayer.Poundage;
			response.LargessRemainedGold = player.GiveRemained;
		}
	}
}
