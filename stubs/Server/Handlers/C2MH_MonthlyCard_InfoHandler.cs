// Stand-in for the game server: when each monthly card runs out (UTC ticks, 0 none held).
using ETHotfix;

namespace Server
{
	public class C2MH_MonthlyCard_InfoHandler : Handler<C2MH_MonthlyCard_Info, MH2C_MonthlyCard_Info>
	{
		protected override void Run(ServerSession session, C2MH_MonthlyCard_Info request, MH2C_MonthlyCard_Info response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			response.TimeStamp1 = player.Info.TimeStamp1;
			response.TimeStamp2 = player.Info.TimeStamp2;
			response.TimeStamp3 = player.Info.TimeStamp3;
		}
	}
}
