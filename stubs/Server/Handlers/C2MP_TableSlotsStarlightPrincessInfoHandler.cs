// Stand-in for the game server: entering StarLightPrincess answers the player's gold and the reels of a spin
// to show (TumblingSlotsGame).
using ETHotfix;

namespace Server
{
	public class C2MP_TableSlotsStarlightPrincessInfoHandler : Handler<C2MP_TableSlotsStarlightPrincessInfo, MP2C_TableSlotsStarlightPrincessInfo>
	{
		protected override void Run(ServerSession session, C2MP_TableSlotsStarlightPrincessInfo request, MP2C_TableSlotsStarlightPrincessInfo response)
		{
			response.Gold = session.Server.PlayerOf(session).Info.NGold;
			response.Result.AddRange(TumblingSlotsGame.StarLightPrincess.Spin(100, 0, 0, out _, out _).Result);
		}
	}
}
