// Stand-in for the game server: golden wealth's jackpots. There is one a room rate (RoomConfig's
// RoomRateIndex 1 x10, 2 x100, 3 x1000: the JP list's entries and the cannon a win of its list
// shows), fed with GoldenWealthShare % of every bet taken in that room of the fishing games golden
// wealth plays in (the client's scenes that contain it: Fish_BNCF, Fish_LW, Fish_Jurassic,
// Fish_Hw); the client's config holds no seed for them. C2MH_GoldenWealth_JP answers the jackpot of
// the room the player sits in (its golden wealth fish shows it), 0 in any other.
using System.Linq;
using ETHotfix;

namespace Server
{
	public class C2MH_GoldenWealth_JPHandler : Handler<C2MH_GoldenWealth_JP, MH2C_GoldenWealth_JP>
	{
		protected override void Run(ServerSession session, C2MH_GoldenWealth_JP request, MH2C_GoldenWealth_JP response)
		{
			response.JP = session.Server.GoldenWealthJP(GameServer.GoldenWealthRate(session.Server.PlayerOf(session).RoomId));
		}
	}

	public sealed partial class GameServer
	{
		/// <summary>The share of a bet, in %, that goes to golden wealth's jackpot.</summary>
		public const int GoldenWealthShare = 1;

		public static readonly EServerGameId[] GoldenWealthGames = { EServerGameId.Fish_BNCF, EServerGameId.Fish_LW, EServerGameId.Fish_Jurassic, EServerGameId.Fish_Hw };

		/// <summary>The bets taken for each jackpot (index: room rate 1 to 3).</summary>
		private readonly long[] goldenWealthBets = new long[4];

		/// <summary>The jackpot of a room's golden wealth (its rate index, 1 to 3; 0 where the room has none).</summary>
		public static int GoldenWealthRate(int roomId)
		{
			int rate = GoldenWealthGames.Contains((EServerGameId) GameOfRoom(roomId)) ? LobbyRules.Row<RoomConfig>(roomId)?.RoomRateIndex ?? 0 : 0;
			return rate >= 1 && rate <= 3 ? rate : 0;
		}

		public long GoldenWealthJP(int rate)
		{
			return rate == 0 ? 0 : this.goldenWealthBets[rate] * GoldenWealthShare / 100;
		}

		/// <summary>A bet taken: its share to the jackpot of the room it was taken in.</summary>
		private void FeedGoldenWealth(LobbyPlayer player, long bet)
		{
			this.goldenWealthBets[GoldenWealthRate(player.RoomId)] += bet;
		}
	}
}
