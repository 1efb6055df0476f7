// Stand-in for the game server: entering SweetBonanza answers the player's gold and the reels of a spin
// to show (TumblingSlotsGame).
using ETHotfix;

namespace Server
{
	public class C2MP_TableSlotsSweetBonanzaInfoHandler : Handler<C2MP_TableSlotsSweetBonanzaInfo, MP2C_TableSlotsSweetBonanzaInfo>
	{
		protected override void Run(ServerSession session, C2MP_TableSlotsSweetBonanzaInfo request, MP2C_TableSlotsSweetBonanzaInfo response)
		{
			response.Gold = session.Server.PlayerOf(session).Info.NGold;
			response.Result.AddRange(TumblingSlotsGame.SweetBonanza.Spin(100, 0, 0, out _, out _).Result);
		}
	}
}
