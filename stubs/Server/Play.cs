// Stand-in for the game server: a game's bet taken and its win paid. Every game takes its bets and
// pays its wins here, so that what follows from play hangs on one place (the totals kept, the idle
// time, keys and big wins: PlayTotals.cs).
namespace Server
{
	public sealed partial class GameServer
	{
		/// <summary>Takes the bet from the player's gold; false, and nothing taken, where the gold does not cover it.</summary>
		public bool TakeBet(LobbyPlayer player, long bet)
		{
			if (bet > player.Info.NGold)
			{
				return false;
			}
			player.Info.NGold -= bet;
			this.GainExperience(player, bet);
			this.BetTaken(player, bet);
			this.FeedGoldenWealth(player, bet);
			return true;
		}

		/// <summary>Pays the player a game's win on the bet; a slots round's spins come with it, for the win ranks' play back.</summary>
		public void PayWin(LobbyPlayer player, long bet, long win, ETHotfix.M_Rank_Info played = null)
		{
			player.Info.NGold += win;
			this.WinPaid(player, bet, win, played);
		}
	}
}
