// Stand-in for the game server: a report of a player (their id, the reasons ticked, a description).
// State 0: taken; 1: no such player or no reason given. The server logs them.
using ETHotfix;

namespace Server
{
	public class C2MH_Report_PlayerHandler : Handler<C2MH_Report_Player, MH2C_Report_Player>
	{
		public const int Refused = 1;

		protected override void Run(ServerSession session, C2MH_Report_Player request, MH2C_Report_Player response)
		{
			if (session.Server.SocialOf(request.AccountId) == null || request.Type.Count == 0)
			{
				response.State = Refused;
				return;
			}
			session.Server.Say($"report of {request.AccountId} by {session.AccountId}: {string.Join(",", request.Type)} \"{request.Description}\"");
		}
	}
}
