// Stand-in for the game server: a DFDC bet chosen answers its four jackpots (LineSlotsGame's pools of that bet).
using ETHotfix;

namespace Server
{
	public class C2MP_SlotsDFDC_Switch_BetHandler : Handler<C2MP_SlotsDFDC_Switch_Bet, MP2C_SlotsDFDC_Switch_Bet>
	{
		protected override void Run(ServerSession session, C2MP_SlotsDFDC_Switch_Bet request, MP2C_SlotsDFDC_Switch_Bet response)
		{
			MP2C_SlotsDFDC_Switch_Bet pools = Pools(session.Server, request.Bet);
			(response.Mini, response.Minor, response.Major, response.Grand) = (pools.Mini, pools.Minor, pools.Major, pools.Grand);
		}

		public static MP2C_SlotsDFDC_Switch_Bet Pools(GameServer server, long bet)
		{
			LineSlotsGame game = LineSlotsGame.DFDC;
			return new MP2C_SlotsDFDC_Switch_Bet { Mini = game.Jackpot(server, bet, 1), Minor = game.Jackpot(server, bet, 2), Major = game.Jackpot(server, bet, 3), Grand = game.Jackpot(server, bet, 4) };
		}
	}
}
