// Stand-in for the game server: entering Mahjong answers the player's gold and the reels of a spin
// to show (TumblingSlotsGame).
using ETHotfix;

namespace Server
{
	public class C2MP_TableSlotsMahjongWinsInfoHandler : Handler<C2MP_TableSlotsMahjongWinsInfo, MP2C_TableSlotsMahjongWinsInfo>
	{
		protected override void Run(ServerSession session, C2MP_TableSlotsMahjongWinsInfo request, MP2C_TableSlotsMahjongWinsInfo response)
		{
			response.Gold = session.Server.PlayerOf(session).Info.NGold;
			response.Result.AddRange(TumblingSlotsGame.Mahjong.Spin(100, 0, 0, out _, out _).Result);
		}
	}
}
