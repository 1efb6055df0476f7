using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using ETHotfix;
using ETModel;
using FairyGUI;
using Server;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Slots games II (jobs 42 to 46): each game entered from its lobby tile and the room's quick
	/// start, a spin settled by the server stand-in in this process; then the tumbling rules the
	/// Zeus, StarLightPrincess, SweetBonanza and Gatot screens rest on (SlotsHelperComponent).
	/// </summary>
	public class Slots2Tests
	{
		private const string Account = "62-81239012";

		private static GameServer server;

		private static string Scene => ETHotfix.Game.Scene.GetComponent<GameSceneComponent>()?.CurrentGameScene;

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

		private static IEnumerable<GObject> Visible(GComponent com)
		{
			foreach (GObject child in com.GetChildren().Where(c => c.visible))
			{
				yield return child;
				if (child is GComponent c)
				{
					foreach (GObject o in Visible(c))
					{
						yield return o;
					}
				}
			}
		}

		/// <summary>A spin from the spin button: the result comes back for the bet shown, in the game's reels, and the FSM goes back to idle.</summary>
		private static void Spin(string root, TumblingSlotsGame game, Func<M_Slots_Zeus_Info> info, Func<long> bet, Func<bool> running, int reels, int rows)
		{
			// The server's draws seeded so that the spin starts no free spins (a round of them is played in the free spin tests).
			Player.Rig(game, nobody =>
			{
				game.Spin(bet(), 0, 0, out int scatters, out _);
				return scatters < game.FreeTrigger;
			});
			// The button takes a tap again only after a while (a bet just changed).
			Player.PlayUntil(() => info() != null, 15000, $"{root}/Slots_BottomMenu/begin");
			M_Slots_Zeus_Info result = info();
			Assert.Equal(reels, result.Result.Count);
			Assert.All(result.Result, reel => Assert.True(reel.Result.Count >= rows));
			Assert.Equal(result.Gold * 100 / bet(), result.Multiple);
			Player.RunUntil(() => !running(), 60000);
			InLobby();
		}

		[Fact]
		public void Zeus_ALockedBetAsksForTheBindingThenALowerBetSpins()
		{
			FUIZeusMainComponent zeus = Enter<FUIZeusMainComponent>("Slots_Zeus");
			// The normal room opens at the highest bet, which wants VIP 1 and a bound account.
			Assert.Equal(20000, zeus.YaFen);
			Launcher.Terminal.Run("click ZeusMain/Slots_BottomMenu/begin");
			Player.RunUntil(() => Player.Shown("BindFaceBook"), 5000);
			Assert.Null(zeus.SlotsInfo);
			FUIHelper.CloseAllWindows();
			Player.PlayUntil(() => zeus.YaFen == 1000, 30000, "ZeusMain/Slots_BottomMenu/Btn_Reduce");
			Spin("ZeusMain", TumblingSlotsGame.Zeus, () => zeus.SlotsInfo, () => zeus.YaFen, () => zeus.FSMComponent.isRunState, 6, 5);
		}

		[Fact]
		public void Zeus_BoughtFreeSpinsAreOfferedAgainOnComingBackAndPlayedOn()
		{
			FUIZeusMainComponent zeus = Enter<FUIZeusMainComponent>("Slots_Zeus");
			Player.PlayUntil(() => zeus.YaFen == 1000, 30000, "ZeusMain/Slots_BottomMenu/Btn_Reduce");
			Player.PlayUntil(() => Player.Shown("Zeus_BuyFree_Dialog"), 10000, "ZeusMain/Left_Menu/Btn_BuyFree");
			Launcher.Terminal.Run("click Zeus_BuyFree_Dialog/Btn_Sure");
			// Bought spins land with the scatters that start 15 free spins.
			Player.RunUntil(() => zeus.FSMComponent.TotalFreeGameCount == 15, 30000);
			Assert.True(zeus.SlotsInfo.Gold * 100 / 1000 == zeus.SlotsInfo.Multiple);
			long id = server.AccountIdOf(Account);

			// Left before playing them, the game offers them again with the bet they were bought at.
			FUIZeusMainComponent again = Enter<FUIZeusMainComponent>("Slots_Zeus");
			Player.RunUntil(() => Player.Shown("Dialog"), 5000);
			Assert.True(again.isReconnectFreeGame);
			Assert.Equal(1000, again.YaFen);
			Launcher.Terminal.Run("click Dialog/quickPlayButton");
			Player.RunUntil(() => again.FSMComponent.TotalFreeGameCount == 15 && Player.Shown("Zeus_FreeGameAdd"), 10000);
			Player.PlayUntil(() => TumblingSlotsGame.Zeus.FreeGameOf(server, id).Used > 0, 60000, "Zeus_FreeGameAdd/Btn_Skin");
			Player.RunUntil(() => again.FSMComponent.FreeGameUseNum > 0, 30000);
			InLobby();
		}

		[Fact]
		public void Zeus_ARecordedSpinFromTheRankIsReplayedWithItsOwnReels()
		{
			InLobby();
			M_Slots_Zeus_Info spin = TumblingSlotsGame.Zeus.Spin(100, 0, 0, out _, out _);
			M_Slots_Info record = new M_Slots_Info();
			foreach (M_Slots_Zeus_Item reel in spin.Result)
			{
				M_Slots_Item item = new M_Slots_Item();
				item.Result.AddRange(reel.Result);
				record.Result.Add(item);
			}
			M_RankItem rank = new M_RankItem
			{
				GameId = (int)EServerGameId.Slots_Zeus,
				Player = new M_Role_Show_Info { Id = 900001, Name = "Player 1", Pic = "1" },
				Info = new M_Rank_Info { Bet = 100 },
			};
			rank.Info.Info.Add(record);

			RoomHelper.EnterGamePlayBackAsync(rank).Coroutine();
			Player.RunUntil(() => ETHotfix.Game.Scene.GetComponent<FUIZeusMainComponent>()?.SlotsInfo != null, 30000);
			FUIZeusMainComponent zeus = ETHotfix.Game.Scene.GetComponent<FUIZeusMainComponent>();
			Assert.NotNull(ETHotfix.Game.Scene.GetComponent<SlotsGamePlayBackComponent>());
			Assert.Equal(spin.Result.Select(r => r.Result.ToList()), zeus.SlotsInfo.Result.Select(r => r.Result.ToList()));
			Assert.Equal(100, zeus.YaFen);
			// The replay ends offering to see it again.
			Player.RunUntil(() => Visible(GRoot.inst).Any(o => o.name == "SeeAgain"), 60000);
			InLobby();
		}

		/// <summary>
		/// Zeus's bought free spins: a free spin whose last grid holds no multiplier
		/// pays its lines without the one carried, as the game counts it; left in the middle (as a
		/// lost connection leaves it) and played on, the round ends with the game's gold and the
		/// server's agreeing.
		/// </summary>
		[Fact]
		public void Zeus_BoughtFreeSpinsLeftAndPlayedOnEndWithTheGameAndTheServerAgreeingOnTheGold()
		{
			FUIZeusMainComponent zeus = Enter<FUIZeusMainComponent>("Slots_Zeus");
			long id = server.AccountIdOf(Account);
			string[] windows = { "Zeus_FreeGameAdd/Btn_Skin", "Zeus_FreeGameWin/Btn_Skin", "Zeus_BigWin/Btn_SkipWin" };
			if (TumblingSlotsGame.Zeus.FreeGameOf(server, id) != null)
			{
				// Free spins an earlier test left owed are played out first, the server's draws seeded so that they add no more.
				TumblingSlotsGame.FreeGame owed = TumblingSlotsGame.Zeus.FreeGameOf(server, id);
				Player.Rig(TumblingSlotsGame.Zeus, nobody => Enumerable.Range(owed.Used, owed.Total - owed.Used).All(i =>
				{
					TumblingSlotsGame.Zeus.Spin(owed.Bet, 0, 0, out int scatters, out _);
					return scatters < 3;
				}));
				Player.RunUntil(() => Player.Shown("Dialog"), 5000);
				Launcher.Terminal.Run("click Dialog/quickPlayButton");
				Player.PlayUntil(() => TumblingSlotsGame.Zeus.FreeGameOf(server, id) == null && !zeus.FSMComponent.IsInFreeGame && !zeus.FSMComponent.isRunState, 300000, windows);
			}
			Player.PlayUntil(() => zeus.YaFen == 1000, 30000, "ZeusMain/Slots_BottomMenu/Btn_Reduce");
			long bet = zeus.YaFen;
			// The server's draws seeded so that the bought round has such a spin.
			int spin = -1;
			Player.Rig(TumblingSlotsGame.Zeus, nobody =>
			{
				long trial = nobody.Info.NPlayerId;
				spin = -1;
				TumblingSlotsGame.Zeus.Settle(nobody, trial, bet, TumblingSlotsGame.BuyFree, out _);
				while (TumblingSlotsGame.Zeus.FreeGameOf(nobody.Server, trial) is TumblingSlotsGame.FreeGame freeGame)
				{
					int carried = freeGame.CarriedRate, used = freeGame.Used;
					M_Slots_Zeus_Info info = TumblingSlotsGame.Zeus.PlayFree(nobody, trial, out _);
					if (spin < 0 && carried > 0 && freeGame.CarriedRate == carried && info.Gold > 0 && info.Result.All(reel => !reel.Result.Contains(10))
							&& TumblingSlotsGame.Zeus.FreeGameOf(nobody.Server, trial) != null)
					{
						spin = used;
					}
				}
				return spin >= 0;
			});
			long gold = zeus.totalGold;
			Player.PlayUntil(() => Player.Shown("Zeus_BuyFree_Dialog"), 10000, "ZeusMain/Left_Menu/Btn_BuyFree");
			Launcher.Terminal.Run("click Zeus_BuyFree_Dialog/Btn_Sure");
			Player.PlayUntil(() => TumblingSlotsGame.Zeus.FreeGameOf(server, id)?.Used > spin + 1, 300000, windows);
			Assert.Equal(gold - bet * 100, server.LobbyPlayerOf(id).Info.NGold);

			FUIZeusMainComponent again = Enter<FUIZeusMainComponent>("Slots_Zeus");
			Player.RunUntil(() => Player.Shown("Dialog"), 5000);
			Launcher.Terminal.Run("click Dialog/quickPlayButton");
			Player.PlayUntil(() => TumblingSlotsGame.Zeus.FreeGameOf(server, id) == null && !again.FSMComponent.IsInFreeGame && !again.FSMComponent.isRunState, 300000, windows);
			Assert.Equal(server.LobbyPlayerOf(id).Info.NGold, again.totalGold);
			InLobby();
		}

		[Fact]
		public void StarLightPrincess_SpinsAtTheBetTheServerReports()
		{
			FUIStarLightPrincessMainComponent game = Enter<FUIStarLightPrincessMainComponent>("Slots_StarLightPrincess");
			Assert.Equal(100, game.YaFen);
			Spin("StarLightPrincessMain", TumblingSlotsGame.StarLightPrincess, () => game.SlotsInfo, () => game.YaFen, () => game.FSMComponent.isRunState, 6, 5);
		}

		[Fact]
		public void SweetBonanza_Spins()
		{
			FUISweetBonanzaMainComponent game = Enter<FUISweetBonanzaMainComponent>("Slots_SweetBonanza");
			Spin("SweetBonanzaMain", TumblingSlotsGame.SweetBonanza, () => game.SlotsInfo, () => game.YaFen, () => game.FSMComponent.isRunState, 6, 5);
		}

		/// <summary>
		/// SweetBonanza: a winning spin's winners fall away from their reels (several from one reel),
		/// the symbols above drop into their place, and the game pays the server's win and waits for
		/// the next spin.
		/// </summary>
		[Fact]
		public void SweetBonanza_AWinTumblesAndIsPaid()
		{
			FUISweetBonanzaMainComponent game = Enter<FUISweetBonanzaMainComponent>("Slots_SweetBonanza");
			long bet = game.YaFen;
			long id = server.AccountIdOf(Account);
			Player.Rig(TumblingSlotsGame.SweetBonanza, nobody => TumblingSlotsGame.SweetBonanza.Settle(nobody, nobody.Info.NPlayerId, bet, TumblingSlotsGame.Normal, out bool free).Gold > 0 && !free);
			Player.PlayUntil(() => game.SlotsInfo != null, 15000, "SweetBonanzaMain/Slots_BottomMenu/begin");
			Assert.True(game.SlotsInfo.Gold > 0);
			Player.PlayUntil(() => !game.FSMComponent.isRunState && game.SelfGold == game.totalGold, 60000, "SweetBonanza_BigWin/Btn_SkipWin");
			Assert.Equal(server.LobbyPlayerOf(id).Info.NGold, game.totalGold);
			InLobby();
		}

		[Fact]
		public void Gatot_Spins()
		{
			FUIGatotMainComponent game = Enter<FUIGatotMainComponent>("Slots_Gatot");
			Spin("GatotMain", TumblingSlotsGame.Gatot, () => game.SlotsInfo, () => game.YaFen, () => game.FSMComponent.isRunState, 6, 5);
		}

		/// <summary>
		/// Gatot: a win of a hundred bets asks for a good review at level 8, and below
		/// it does not.
		/// </summary>
		[Fact]
		public void Gatot_AWinOfAHundredBetsAsksForAGoodReviewAtLevelEightAndNotBelow()
		{
			FUIGatotMainComponent game = Enter<FUIGatotMainComponent>("Slots_Gatot");
			Player.PlayUntil(() => game.YaFen <= 1000, 30000, "GatotMain/Slots_BottomMenu/Btn_Reduce");
			long bet = game.YaFen;
			PlayerPrefsComponent.Instance.DeletKey(PlayerPrefsSaveKey.GoodEvaluateInfo + UserInfoComponent.Instance.UserInfo.NPlayerId);
			foreach (int level in new[] { 7, 8 })
			{
				ETHotfix.SessionComponent.Instance.Session.Send(new C2MH_Test_Modify { Type = 4, Value = LobbyRules.Row<PlayerLevelConfig>(level).exp });
				Player.RunUntil(() => LvUpHelper.GetPlayerLv() == level);
				Player.Rig(TumblingSlotsGame.Gatot, nobody => TumblingSlotsGame.Gatot.Settle(nobody, nobody.Info.NPlayerId, bet, TumblingSlotsGame.Normal, out bool free).Multiple >= 10000 && !free);
				M_Slots_Zeus_Info before = game.SlotsInfo;
				Player.PlayUntil(() => game.SlotsInfo != before, 15000, "GatotMain/Slots_BottomMenu/begin");
				Player.PlayUntil(() => !game.FSMComponent.isRunState, 60000, "Gatot_BigWin/Btn_SkipWin");
				Assert.Equal(level, LvUpHelper.GetPlayerLv());
				Assert.Equal(level == 8, Player.Shown("GoodEvaluateDialog"));
			}
			InLobby();
		}

		[Fact]
		public void Mahjong_SpinsOnFiveReelsThatKeepSixSymbols()
		{
			FUIMahjong_MainComponent game = Enter<FUIMahjong_MainComponent>("Slots_Mahjong");
			Spin("Mahjong_Main", TumblingSlotsGame.Mahjong, () => game.SlotsInfo, () => game.YaFen, () => game.FSMComponent.isRunState, 5, 6);
		}
		private static List<Slots_Item> Reels(params int[][] reels)
		{
			return reels.Select(r => new Slots_Item { Result = r.ToList() }).ToList();
		}

		[Fact]
		public void AGridShowsTheFirstFiveOfEachReelAndWinnersFallAwaySoTheNextDropIn()
		{
			SlotsHelperComponent helper = new SlotsHelperComponent();
			List<Slots_Item> all = Reels(
				new[] { 1, 2, 1, 3, 4, 7, 8 }, new[] { 2, 2, 2, 2, 2, 9 }, new[] { 3, 3, 3, 3, 3 },
				new[] { 4, 4, 4, 4, 4 }, new[] { 5, 5, 5, 5, 5 }, new[] { 6, 6, 6, 6, 6 });

			List<int> shown = helper.GetCurrentAllResult(helper.GetCurrentList(all));
			Assert.Equal(30, shown.Count);
			Assert.Equal(new[] { 1, 2, 1, 3, 4 }, shown.Take(5));

			// Rows 0 and 2 of reel 0 and row 4 of reel 1 go, highest first, as Calculate lists them.
			Dictionary<int, List<int>> remove = Enumerable.Range(0, 6).ToDictionary(i => i, i => new List<int>());
			remove[0].AddRange(new[] { 2, 0 });
			remove[1].Add(4);
			helper.GetAllResult(all, remove);
			Assert.Equal(new[] { 2, 3, 4, 7, 8 }, helper.GetCurrentList(all)[0].Result);
			Assert.Equal(new[] { 2, 2, 2, 2, 9 }, helper.GetCurrentList(all)[1].Result);
			Assert.Equal(3, helper.GetEndIndex(new Dictionary<int, List<int>> { [0] = new List<int>(), [1] = new List<int>(), [2] = new List<int>(), [3] = new List<int> { 1 }, [4] = new List<int>(), [5] = new List<int>() }));
		}

		[Fact]
		public void MultipliersAndScattersAreReadFromTheGridWithoutAWin()
		{
			SlotsHelperComponent helper = new SlotsHelperComponent();
			List<int> grid = new List<int>
			{
				1, 2, 3, 4, 5, 6, 7, 8, 9, 1, 10, 2, 3, 4, 5, 11, 6, 7, 8, 9, 10, 1, 2, 25, 3, 4, 10, 5, 6, 7,
			};

			Slots_Result result = helper.Calculate(grid);

			Assert.Empty(result.CardType_List);
			Assert.Equal(new[] { 10, 20, 26 }, result.Scatter);
			// Three scatters start nothing: the scatter pays from four.
			Assert.Equal(0, result.ScatterRate);
			Assert.Equal(new[] { 2, 500 }, result.Multiple.Select(m => m.Rate));
			Assert.Equal(new[] { 15, 23 }, result.Multiple.Select(m => m.Index));
			Assert.Equal(2, helper.GetCurrentMultipleCount(grid));
			Assert.All(Enumerable.Range(0, 6), i => Assert.Empty(result.resultIndex_Dic[i]));
		}

		[Fact]
		public void TheMultiplierSymbolsOfTheSweetGameHaveTheirOwnSizes()
		{
			SlotsHelperComponent helper = new SlotsHelperComponent();
			Assert.Equal(0.4f, helper.GetMultipleInfo_Sweet(11).Scale);
			Assert.Equal(0.45f, helper.GetMultipleInfo_Sweet(17).Scale);
			Assert.Equal(100, helper.GetMultipleInfo_Sweet(23).Rate);
			Assert.Equal((int)E_SlotsCardAnimType.Special, helper.GetMultipleInfo(25).CardAnimType);
		}
	}
}
