// Stand-in for the game server: the golden wealth activity: running (State 0) and the week's biggest winner.
using ETHotfix;

namespace Server
{
	public class C2MH_GoldenWealth_InfoHandler : Handler<C2MH_GoldenWealth_Info, MH2C_GoldenWealth_Info>
	{
		protected override void Run(ServerSession session, C2MH_GoldenWealth_Info request, MH2C_GoldenWealth_Info response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			response.WeekMost = new M_GoldenWealth_Item { Player = player.ShowInfo(), JPType = 1, GoldenWealthCount = 2, WinScore = player.Info.NGold / 10, TimeStamp = LobbyFeatures.Now };
		}
	}
}
