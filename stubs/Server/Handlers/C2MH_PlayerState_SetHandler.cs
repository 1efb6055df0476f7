// Stand-in for the game server: hiding the player's info or showing it again: a few switches a day
// (the profile's CanSwitchPlayerStateNum), State 1 when none is left.
using ETHotfix;

namespace Server
{
	public class C2MH_PlayerState_SetHandler : Handler<C2MH_PlayerState_Set, MH2C_PlayerState_Set>
	{
		protected override void Run(ServerSession session, C2MH_PlayerState_Set request, MH2C_PlayerState_Set response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			if (player.Info.CanSwitchPlayerStateNum <= 0)
			{
				response.State = 1;
			}
			else
			{
				player.Info.CanSwitchPlayerStateNum--;
				player.Info.PlayerState = request.PlayerState;
			}
			response.CanSwitchPlayerStateNum = player.Info.CanSwitchPlayerStateNum;
		}
	}
}
