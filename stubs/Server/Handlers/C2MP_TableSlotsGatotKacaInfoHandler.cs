// Stand-in for the game server: entering Gatot answers the player's gold and the reels of a spin
// to show (TumblingSlotsGame).
using ETHotfix;

namespace Server
{
	public class C2MP_TableSlotsGatotKacaInfoHandler : Handler<C2MP_TableSlotsGatotKacaInfo, MP2C_TableSlotsGatotKacaInfo>
	{
		protected override void Run(ServerSession session, C2MP_TableSlotsGatotKacaInfo request, MP2C_TableSlotsGatotKacaInfo response)
		{
			response.Gold = session.Server.PlayerOf(session).Info.NGold;
			response.Result.AddRange(TumblingSlotsGame.Gatot.Spin(100, 0, 0, out _, out _).Result);
		}
	}
}
