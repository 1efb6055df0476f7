using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using ETHotfix;
using FairyGUI;
using Server;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The slots games played against the server stand-in as a player plays them: bets
	/// taken, wins paid, free games, picks, turntables, bonus and jackpot games carried through to the
	/// gold the server keeps. Where a test needs a spin of a kind, it seeds the server's draws with a
	/// seed that gives one (tried first on an account of a server no one plays on).
	/// </summary>
	public class SlotsPlayTests
	{
		private const string Account = "62-81239020";

		private static GameServer server;

		private static string Scene => ETHotfix.Game.Scene.GetComponent<GameSceneComponent>()?.CurrentGameScene;

		private static long ServerGold => server.LobbyPlayerOf(server.AccountIdOf(Account)).Info.NGold;

		private static long Id => server.AccountIdOf(Account);

		private static void Click(string path)
		{
			Launcher.Terminal.Run("click " + path);
		}

		/// <summary>The program in the lobby, logged in to this server as a phone account.</summary>
		private static void InLobby()
		{
			Player.Start();
			if (server == null)
			{
				server = Player.NewServer();
				Player.RunUntil(() => Scene == SceneType.Login || Scene == SceneType.Lobby, 30000);
				Player.LogInEstablished(server, Account);
			}
			Player.BackToLobby();
		}

		private static T Enter<T>(string tile) where T : ETHotfix.Component
		{
			InLobby();
			return Player.EnterGame<T>(tile);
		}

		private static string Text(string path)
		{
			GObject at = GRoot.inst;
			foreach (string name in path.Split('/'))
			{
				at = Player.Visible(at).First(o => o.name == name);
			}
			return at.text;
		}

		/// <summary>
		/// DFDC: the bet is taken and the win paid as the server settles them;
		/// mid-spin the game's menu does not open; the jackpots show the server's pools of the bet, and
		/// bats on the three middle reels open the jackpot game, which pays its pool.
		/// </summary>
		[Fact]
		public void DFDC_TheWinIsPaidTheJackpotsShowThePoolsAndBatsOpenTheJackpotGame()
		{
			FUIDFDCMainComponent dfdc = Enter<FUIDFDCMainComponent>("Slots_DFDC");
			long bet = dfdc.CurrentGoldRate;
			Assert.Equal(LineSlotsGame.DFDC.Jackpot(server, bet, 1), JpInfoComponent.Instance.Slots_DFDC_JpInfo.Mini);
			Assert.Equal(LineSlotsGame.DFDC.Jackpot(server, bet, 4), JpInfoComponent.Instance.Slots_DFDC_JpInfo.Grand);

			Player.Rig(LineSlotsGame.DFDC, bet, (spin, round) => spin.Gold > 0 && spin.JPType == 0 && round == null);
			long before = ServerGold;
			Click("DFDCMain/Slots_BottomMenu/begin");
			Click("DFDCMain/Menu/Btn_menu");
			Assert.False(Player.Shown("DFDCMain/Menu/Slots_Menu/returnButton"));
			Player.RunUntil(() => Player.Idle(dfdc.FSMComponent) && dfdc.SelfGold == dfdc.totalGold, 30000);
			Assert.True(dfdc.SlotsInfo.Gold > 0);
			Assert.Equal(before - dfdc.YaFen + dfdc.SlotsInfo.Gold, ServerGold);
			Assert.Equal(ServerGold, dfdc.SelfGold);

			Player.Rig(LineSlotsGame.DFDC, bet, (spin, round) => spin.JPType > 0 && round == null);
			before = ServerGold;
			Click("DFDCMain/Slots_BottomMenu/begin");
			Player.RunUntil(() => Player.Shown("DFDCJpMain"), 30000);
			// The player opens the pots one after the other until three match.
			int item = 0;
			Stopwatch clock = Stopwatch.StartNew();
			Player.RunUntil(() =>
			{
				if (clock.ElapsedMilliseconds > 700 && Player.Shown("DFDCJpMain"))
				{
					clock.Restart();
					Click($"DFDCJpMain/Btn_JpItem{++item}");
				}
				return Player.Idle(dfdc.FSMComponent) && dfdc.SelfGold == dfdc.totalGold;
			}, 60000);
			Assert.Equal(before - dfdc.YaFen + dfdc.SlotsInfo.Gold + dfdc.SlotsInfo.JPGold, ServerGold);
			Assert.Equal(ServerGold, dfdc.SelfGold);
			InLobby();
		}
		/// <summary>
		/// DFDC_2: a small win of two line groups or more shows all its cells, then each group on its
		/// own in turn, the cells of the group before put out.
		/// </summary>
		[Fact]
		public void DFDC_2_TheWinsLineGroupsAreShownOneAtATime()
		{
			FUIDFDC_2MainComponent dfdc2 = Enter<FUIDFDC_2MainComponent>("Slots_DFDC_2");
			long stake = dfdc2.YaFen;
			// Two groups at least, the second not holding all cells of the first.
			Player.Rig(LineSlotsGame.DFDC_2, dfdc2.CurrentGoldRate, (spin, round) =>
			{
				List<List<int>> groups = SlotsDFDC_2Helper.Calculate(spin.Reels).result;
				return round == null && spin.JPType == 0 && spin.Gold > 0 && spin.Gold < 5 * stake && groups.Count > 1 && groups[0].Except(groups[1]).Any();
			});
			FUIDFDC_2Aperture[] apertures = (FUIDFDC_2Aperture[]) typeof(FUIDFDC_2SlotsScrollComponent).GetField("apertures", BindingFlags.NonPublic | BindingFlags.Instance)
					.GetValue(dfdc2.SlotsScrollComponent);
			Func<HashSet<int>> lit = () => Enumerable.Range(0, apertures.Length).Where(i => apertures[i].state.selectedIndex == 1).ToHashSet();
			M_Slots_DFDC2Info before = dfdc2.SlotsInfo;
			Click("DFDC_2Main/Slots_BottomMenu/begin");
			Player.RunUntil(() => dfdc2.SlotsInfo != before && Player.Idle(dfdc2.FSMComponent), 30000);
			List<List<int>> lines = dfdc2.FSMComponent.SlotsDFDCResult.result;
			Player.RunUntil(() => lit().SetEquals(lines[1]), 10000);
			Player.RunUntil(() => lit().SetEquals(lines[0]), 4000 * lines.Count);
			InLobby();
		}

		/// <summary>
		/// WL: three coins offer the dragons; the player leaves before picking (logs
		/// out and in again) and comes back to the game, which offers the unfinished free games and
		/// the pick again; the dragon picked gives its free games, and the round's wins are paid at
		/// its end.
		/// </summary>
		[Fact]
		public void WL_TheDragonsAreOfferedAgainAfterComingBackAndThePickedOneGivesItsFreeGames()
		{
			FUIWLMainComponent wl = Enter<FUIWLMainComponent>("Slots_WL");
			Player.Rig(LineSlotsGame.WL, wl.CurrentGoldRate, (spin, round) => round != null);
			long before = ServerGold;
			Click("WLMain/Slots_BottomMenu/begin");
			Player.RunUntil(() => Player.Shown("WLFreeGame"), 30000);
			Assert.Equal(before - wl.YaFen + wl.SlotsInfo.Gold, ServerGold);

			Player.LogInEstablished(server, Account);
			wl = Enter<FUIWLMainComponent>("Slots_WL");
			Player.RunUntil(() => Player.Shown("Dialog"), 10000);
			Click("Dialog/quickPlayButton");
			Player.RunUntil(() => Player.Shown("WLFreeGame"), 10000);
			Player.PlayUntil(() => LineSlotsGame.WL.RoundOf(server, Id)?.Total == 15 && wl.FSMComponent.IsInFreeGame, 20000, "WLFreeGame/btn_3");
			Assert.Equal(E_WL_LongType.Long_2, wl.LongType);
			Player.PlayUntil(() => !wl.FSMComponent.IsInFreeGame && Player.Idle(wl.FSMComponent) && wl.SelfGold == wl.totalGold, 180000);
			Assert.Equal(ServerGold, wl.SelfGold);
			InLobby();
		}

		/// <summary>
		/// WL: a spin won on two lines shows both, then one line at a time, each lit alone.
		/// </summary>
		[Fact]
		public void WL_AWinOnTwoLinesShowsThemOneAtATime()
		{
			FUIWLMainComponent wl = Enter<FUIWLMainComponent>("Slots_WL");
			List<List<int>> lines = null;
			Player.Rig(LineSlotsGame.WL, wl.CurrentGoldRate, (spin, round) =>
			{
				lines = SlotsWLHelper.Calculate(spin.Reels, false).result;
				return round == null && spin.Gold < 5 * wl.YaFen && lines.Count == 2 && lines[0].Except(lines[1]).Any() && lines[1].Except(lines[0]).Any();
			});
			FUIWLAperture[] apertures = (FUIWLAperture[]) typeof(FUIWLSlotsScrollComponent).GetField("apertures", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wl.SlotsScrollComponent);
			List<int> Lit() => Enumerable.Range(0, apertures.Length).Where(i => apertures[i].di.selectedIndex == 1).ToList();
			Click("WLMain/Slots_BottomMenu/begin");
			// Both lines together first, then the first line alone, then the second.
			Player.RunUntil(() => Lit().SequenceEqual(lines[0].Distinct().OrderBy(i => i)), 30000);
			Player.RunUntil(() => lines[1].All(Lit().Contains), 10000);
			Assert.Equal(lines[1].Distinct().OrderBy(i => i), Lit());
			Player.RunUntil(() => Player.Idle(wl.FSMComponent) && wl.SelfGold == wl.totalGold, 30000);
			InLobby();
		}

		/// <summary>
		/// WL_2: the dragon picked gives its free games, in which a spin tap sends
		/// nothing; three red packets or more in one open the red packet jackpot, which pays
		/// what the screen shows for its tier.
		/// </summary>
		[Fact]
		public void WL_2_RedPacketsPayTheJackpotTheScreenShows()
		{
			FUIWL_2MainComponent wl2 = Enter<FUIWL_2MainComponent>("Slots_WL_2");
			Player.Rig(LineSlotsGame.WL_2, nobody => LineSlotsGame.WL_2.Settle(nobody, nobody.Info.NPlayerId, wl2.YaFen) != null
					&& LineSlotsGame.WL_2.Pick(nobody.Server, nobody.Info.NPlayerId, 0) && LineSlotsGame.WL_2.PlayFree(nobody, nobody.Info.NPlayerId, out _).JPType > 0);
			Click("WL_2Main/Slots_BottomMenu/begin");
			Player.RunUntil(() => Player.Shown("WL_2FreeGame"), 30000);
			Player.PlayUntil(() => wl2.SlotsInfo.JPType > 0, 30000, "WL_2FreeGame/btn_1");
			// In free games the spin button is not there: a tap spins nothing and takes no stake.
			long gold = wl2.SelfGold;
			Click("WL_2Main/Slots_BottomMenu/begin");
			Assert.Equal(gold, wl2.SelfGold);
			string[] tiers = { "", "MiniText", "MinorText", "MajorText", "GrandText" };
			Assert.Equal(Text("WL_2Main/" + tiers[wl2.SlotsInfo.JPType]), GoldHelper.ToCommasNumber(wl2.SlotsInfo.RedPacketGold));
			string[] packets = Enumerable.Range(1, 15).Select(i => "WL_2Main/JpMain/redPacket_" + i).Concat(new[] { "WL_2JpWin/Btn_KembaliKeGame", "WL_2FreeGameWin/Btn_KembaliKeGame" }).ToArray();
			Player.PlayUntil(() => LineSlotsGame.WL_2.RoundOf(server, Id) == null && !wl2.FSMComponent.IsInFreeGame && Player.Idle(wl2.FSMComponent) && wl2.SelfGold == ServerGold, 240000, packets);
			Assert.Equal(ServerGold, wl2.SelfGold);
			InLobby();
		}

		/// <summary>
		/// PANDA: a win of five bets or more shows the big win, after which the game
		/// waits for the next spin; three scatters show the turntable with the multiples and free games
		/// of that many scatters; turned, it gives the server's free games, and the prize taken in
		/// their place ends them, paid.
		/// </summary>
		[Fact]
		public void PANDA_ABigWinEndsTheTurntableGivesTheFreeGamesAndThePrizeTakenEndsThem()
		{
			FUIPANDAMainComponent panda = Enter<FUIPANDAMainComponent>("Slots_PANDA");
			Player.Rig(LineSlotsGame.PANDA, panda.CurrentGoldRate, (spin, round) => spin.Gold >= 5 * panda.YaFen && round == null);
			Click("PANDAMain/Slots_BottomMenu/begin");
			Player.PlayUntil(() => Player.Shown("##Slots_Win"), 30000);
			Player.PlayUntil(() => !Player.Shown("##Slots_Win") && Player.Idle(panda.FSMComponent) && panda.SelfGold == ServerGold, 60000, "##Slots_Win/Btn_SkipWin");

			Player.Rig(LineSlotsGame.PANDA, panda.CurrentGoldRate, (spin, round) => round != null);
			Click("PANDAMain/Slots_BottomMenu/begin");
			Player.RunUntil(() => Player.Shown("PANDATurnTable"), 30000);
			int scatters = LineSlotsGame.PANDA.RoundOf(server, Id).Scatters;
			Assert.Equal("x" + SlotsPANDAHelper.ScaterTimes_Dic[scatters][2], Text("PANDATurnTable/small_TurnTable/scater_3"));
			Assert.Equal(SlotsPANDAHelper.FreeGameTimes_Dic[scatters][3].ToString(), Text("PANDATurnTable/big_TurnTable/freeGame_4"));
			Click("PANDATurnTable/Btn_ZhuanPan");
			Player.RunUntil(() => Player.Shown("PANDAFreeGame"), 30000);
			int games = panda.FSMComponent.TotalFreeGameCount;
			Assert.Equal(LineSlotsGame.PANDA.RoundOf(server, Id).Total, games);
			Click("PANDAFreeGame/Btn_CreditPrize");
			Player.RunUntil(() => LineSlotsGame.PANDA.RoundOf(server, Id) == null && Player.Idle(panda.FSMComponent) && panda.SelfGold == ServerGold, 60000);
			InLobby();
		}

		/// <summary>
		/// PANDA: a big win the player skipped, the next big win shows its skip button again
		/// and is skipped as well.
		/// </summary>
		[Fact]
		public void PANDA_AfterASkippedBigWinTheNextBigWinCanBeSkippedToo()
		{
			FUIPANDAMainComponent panda = Enter<FUIPANDAMainComponent>("Slots_PANDA");
			for (int i = 0; i < 2; i++)
			{
				Player.Rig(LineSlotsGame.PANDA, panda.CurrentGoldRate, (spin, round) => spin.Gold >= 5 * panda.YaFen && round == null);
				Click("PANDAMain/Slots_BottomMenu/begin");
				Player.RunUntil(() => Player.Shown("##Slots_Win"), 30000);
				Assert.True(Player.Shown("##Slots_Win/Btn_SkipWin"));
				Player.PlayUntil(() => !Player.Shown("##Slots_Win") && Player.Idle(panda.FSMComponent) && panda.SelfGold == ServerGold, 60000, "##Slots_Win/Btn_SkipWin");
			}
			InLobby();
		}

		/// <summary>
		/// PigBank: three banks offer the bonus game or free games; the bonus game chosen is
		/// played on the server's spins and pays what its merged pigs won.
		/// </summary>
		[Fact]
		public void PigBank_ThreeBanksOfferTheBonusGameWhichIsPlayedAndPaid()
		{
			FUIPigBankMainComponent pigBank = Enter<FUIPigBankMainComponent>("Slots_PigBank");
			Player.Rig(LineSlotsGame.PigBank, pigBank.CurrentGoldRate, (spin, round) => spin.Type == 2);
			long before = ServerGold;
			Click("PigBank_Main/Slots_BottomMenu/begin");
			Player.RunUntil(() => pigBank.FSMComponent.GetType().GetField("fsm", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pigBank.FSMComponent)
					is FSM<SlotsPigBankFSMComponent> fsm && fsm.m_State == pigBank.FSMComponent.FreeGameSelect_State, 30000);
			long trigger = pigBank.SlotsInfo.Gold;
			Player.PlayUntil(() => pigBank.FSMComponent.IsInBonusGame, 20000, "PigBank_Main/FreeGame/Btn_PigBank");
			long bonus = pigBank.PigInfo.Gold;
			Assert.Equal(before - pigBank.YaFen + trigger + bonus, ServerGold);
			Player.PlayUntil(() => !pigBank.FSMComponent.IsInBonusGame && Player.Idle(pigBank.FSMComponent) && pigBank.SelfGold == pigBank.totalGold, 120000,
				"PigBank_FreeGameWin/Btn_Collect");
			Assert.Equal(ServerGold, pigBank.SelfGold);
			InLobby();
		}

		/// <summary>
		/// FFF: ten spins of auto play from the auto list, the first a win of five
		/// bets or more, which shows the big win; the gold at the end the server's.
		/// </summary>
		[Fact]
		public void FFF_AutoPlayRunsItsTenSpinsAndABigWinShowsItsScreen()
		{
			FUIFFFMainComponent fff = Enter<FUIFFFMainComponent>("Slots_FFF");
			Player.Rig(LineSlotsGame.FFF, fff.CurrentGoldRate, (spin, round) => spin.Gold >= 5 * 9 * fff.CurrentGoldRate && spin.Overall == 0 && round == null);
			// A long press on the spin button opens the auto list.
			Launcher.Terminal.Run("hold FFFMain/Slots_BottomMenu/begin 1");
			Player.RunUntil(() => Launcher.Terminal.Idle, 10000);
			Click("FFFMain/Slots_BottomMenu/AutoList/Btn_Auto1");
			Assert.True(fff.isAutoStart);
			Player.PlayUntil(() => Player.Shown("##Slots_Win"), 30000);
			Player.PlayUntil(() => !fff.isAutoStart && Player.Idle(fff.FSMComponent) && fff.SelfGold == fff.totalGold, 240000, "##Slots_Win/Btn_SkipWin");
			Assert.Equal(0, fff.autoGame_Info.Times);
			Assert.Equal(ServerGold, fff.SelfGold);
			InLobby();
		}

		/// <summary>
		/// Zeus: bought free spins that retrigger are counted alike by the game and the
		/// server to their end; the month's win rank then carries the round, which plays back.
		/// </summary>
		[Fact]
		public void Zeus_RetriggeredFreeSpinsEndAsTheServerCountsThemAndTheRankPlaysTheRoundBack()
		{
			FUIZeusMainComponent zeus = Enter<FUIZeusMainComponent>("Slots_Zeus");
			FUIHelper.CloseAllWindows();
			for (int i = 0; i < 4; i++)
			{
				long higher = zeus.YaFen;
				Player.PlayUntil(() => zeus.YaFen != higher, 10000, "ZeusMain/Slots_BottomMenu/Btn_Reduce");
			}
			long bet = zeus.YaFen;
			// A bought round retriggered once (20 spins) that wins.
			Player.Rig(TumblingSlotsGame.Zeus, nobody =>
			{
				long gold = nobody.Info.NGold;
				TumblingSlotsGame.Zeus.Settle(nobody, nobody.Info.NPlayerId, bet, TumblingSlotsGame.BuyFree, out _);
				int total = 0;
				while (TumblingSlotsGame.Zeus.FreeGameOf(nobody.Server, nobody.Info.NPlayerId) is TumblingSlotsGame.FreeGame freeGame)
				{
					total = freeGame.Total;
					TumblingSlotsGame.Zeus.PlayFree(nobody, nobody.Info.NPlayerId, out _);
				}
				return total == 20 && nobody.Info.NGold > gold - bet * TumblingSlotsGame.Zeus.BuyFreeRate / 100;
			});
			Player.PlayUntil(() => Player.Shown("Zeus_BuyFree_Dialog"), 10000, "ZeusMain/Left_Menu/Btn_BuyFree");
			Click("Zeus_BuyFree_Dialog/Btn_Sure");
			int total = 0;
			Player.PlayUntil(() =>
			{
				total = Math.Max(total, zeus.FSMComponent.TotalFreeGameCount);
				return total > 15 && TumblingSlotsGame.Zeus.FreeGameOf(server, Id) == null && !zeus.FSMComponent.IsInFreeGame && !zeus.FSMComponent.isRunState;
			}, 300000, "Zeus_FreeGameAdd/Btn_Skin", "Zeus_FreeGameWin/Btn_Skin", "Zeus_BigWin/Btn_SkipWin");
			Assert.Equal(20, total);

			InLobby();
			ETHotfix.Game.Scene.GetComponent<FUIRankComponent>().Show();
			RankHelper.RequestMonthRankWinAsync((int) EServerGameId.Slots_Zeus).Coroutine();
			Player.RunUntil(() => Descendants(GRoot.inst).Any(o => o.name == "Btn_PlayBack"), 10000);
			Click(Path(Descendants(GRoot.inst).First(o => o.name == "Btn_PlayBack")));
			Player.RunUntil(() => ETHotfix.Game.Scene.GetComponent<SlotsGamePlayBackComponent>()?.Result.Count == 21, 30000);
			Assert.Equal(bet, ETHotfix.Game.Scene.GetComponent<SlotsGamePlayBackComponent>().Bet);
			InLobby();
		}

		/// <summary>
		/// Mahjong: scatters that drop in with the cascades start the free spins, as the game
		/// counts them on the last grid, and the free spins end as the server counts them.
		/// </summary>
		[Fact]
		public void Mahjong_ScattersThatDropInStartTheFreeSpins()
		{
			FUIMahjong_MainComponent mahjong = Enter<FUIMahjong_MainComponent>("Slots_Mahjong");
			long bet = mahjong.YaFen;
			Player.Rig(TumblingSlotsGame.Mahjong, nobody =>
			{
				M_Slots_Zeus_Info spin = TumblingSlotsGame.Mahjong.Settle(nobody, nobody.Info.NPlayerId, bet, TumblingSlotsGame.Normal, out bool isFreeGame);
				return isFreeGame && spin.Result.Sum(reel => reel.Result.Take(4).Count(symbol => symbol == 9)) < 3;
			});
			Click("Mahjong_Main/Slots_BottomMenu/begin");
			string[] windows = { "Mahjong_FreeGameAdd/Btn_SkipWin", "Mahjong_FreeGameWin/Btn_SkipWin", "Mahjong_BigWin/Btn_SkipWin" };
			Player.PlayUntil(() => mahjong.FSMComponent.IsInFreeGame, 60000, windows);
			Assert.Equal(TumblingSlotsGame.Mahjong.FreeGameOf(server, Id).Total, mahjong.FSMComponent.TotalFreeGameCount);
			Player.PlayUntil(() => TumblingSlotsGame.Mahjong.FreeGameOf(server, Id) == null && !mahjong.FSMComponent.IsInFreeGame && !mahjong.FSMComponent.isRunState, 300000, windows);
			InLobby();
		}

		private static IEnumerable<GObject> Descendants(GObject parent)
		{
			foreach (GObject child in Player.Visible(parent))
			{
				yield return child;
				foreach (GObject inner in string.IsNullOrEmpty(child.name) || child is GWindow? Enumerable.Empty<GObject>() : Descendants(child))
				{
					yield return inner;
				}
			}
		}

		/// <summary>The name path of a visible object from the root, for the terminal.</summary>
		private static string Path(GObject obj)
		{
			List<string> names = new List<string>();
			for (GObject at = obj; at != null && at != GRoot.inst; at = at.parent)
			{
				if (!string.IsNullOrEmpty(at.name) && !(at is GWindow))
				{
					names.Insert(0, at.name);
				}
			}
			return string.Join("/", names);
		}
	}
}
