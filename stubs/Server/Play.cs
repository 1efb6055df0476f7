// Stand-in for the game server: a game's bet taken and its win paid. Every game takes its bets and
// pays its wins here, so that what follows from play hangs on one place (the totals kept, the idle
// time, keys and big wins: PlayTotals.cs). A seated player left below its bet, with relief gold to take,
// is told so (MH2C_Gold_NotEnough, the table's cue for the relief window). A seated player's client is
// told each change as a reward of its game and room's table source (RewardSourceType.TableBegin + the
// room), which it adds to its lobby gold without a popup, its table view having counted it already.
namespace Server
{
	public sealed partial class GameServer
	{
		/// <summary>Takes the bet from the player's gold; false, and nothing taken, where the gold does not cover it.</summary>
		public bool TakeBet(LobbyPlayer player, long bet)
		{
			if (bet > player.Info.NGold)
			{
				this.TellGoldShort(player, bet);
				return false;
			}
			player.Info.NGold -= bet;
			this.TellTableGold(player, -bet);
			this.GainExperience(player, bet);
			this.BetTaken(player, bet);
			this.FeedGoldenWealth(player, bet);
			this.TellGoldShort(player, bet);
			return true;
		}

		/// <summary>
		/// After a bet, taken or refused: a seated player whose gold no longer covers the bet and who may take relief gold (the rule
		/// of C2G_JJJ: some left today, the gold below the VIP row's limit) is told, once a fall: again after its gold has covered a bet.
		/// </summary>
		private void TellGoldShort(LobbyPlayer player, long bet)
		{
			if (bet <= 0)
			{
				return;
			}
			bool goldShort = player.TableId != 0 && player.Info.NGold < bet && player.Info.JjjRemainedNum > 0
					&& player.Info.NGold < LobbyRules.Vip(LobbyRules.VipLevel(player.Info.VipExp)).reliefGoldLimit;
			if (goldShort && !player.GoldShortTold)
			{
				this.Push(player.Info.NPlayerId, new ETHotfix.MH2C_Gold_NotEnough { MapType = player.RoomId });
			}
			player.GoldShortTold = goldShort;
		}

		/// <summary>Pays the player a game's win on the bet; a slots round's spins come with it, for the win ranks' play back.</summary>
		public void PayWin(LobbyPlayer player, long bet, long win, ETHotfix.M_Rank_Info played = null)
		{
			player.Info.NGold += win;
			this.TellTableGold(player, win);
			this.WinPaid(player, bet, win, played);
		}

		private void TellTableGold(LobbyPlayer player, long gold)
		{
			if (player.TableId != 0 && gold != 0)
			{
				this.Push(player.Info.NPlayerId, new ETHotfix.G2C_Rewardss_Actor_Message
				{
					Rewardss = LobbyFeatures.Told(player, ETHotfix.RewardSourceType.TableBegin + player.RoomId, gold),
				});
			}
		}
	}
}
