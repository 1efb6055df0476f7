// Stand-in for the game server: hiding the player's info: a few switches a day, State 1 when none is left.
using ETHotfix;

namespace Server
{
	public class C2MH_PlayerState_SetHandler : Handler<C2MH_PlayerState_Set, MH2C_PlayerState_Set>
	{
		protected override void Run(ServerSession session, C2MH_PlayerState_Set request, MH2C_PlayerState_Set response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			LobbyFeatures features = session.Server.FeaturesOf(session);
			if (features.PlayerStateSwitches <= 0)
			{
				response.State = 1;
			}
			else
			{
				features.PlayerStateSwitches--;
				player.Info.PlayerState = request.PlayerState;
				player.Info.CanSwitchPlayerStateNum = features.PlayerStateSwitches;
			}
			response.CanSwitchPlayerStateNum = features.PlayerStateSwitches;
		}
	}
}
