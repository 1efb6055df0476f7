// Stand-in for the game server: entering Zeus answers the player's gold and the reels of a spin
// to show (TumblingSlotsGame).
using ETHotfix;

namespace Server
{
	public class C2MP_TableSlotsZeusInfoHandler : Handler<C2MP_TableSlotsZeusInfo, MP2C_TableSlotsZeusInfo>
	{
		protected override void Run(ServerSession session, C2MP_TableSlotsZeusInfo request, MP2C_TableSlotsZeusInfo response)
		{
			response.Gold = session.Server.PlayerOf(session).Info.NGold;
			response.Result.AddRange(TumblingSlotsGame.Zeus.Spin(100, 0, 0, out _, out _).Result);
		}
	}
}
