using System;
using System.Collections.Generic;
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
	/// Slots games I (jobs 35 to 41): each game entered from its lobby tile and the room's quick start,
	/// a spin answered by the server stand-in, and back to the lobby; then the rules the games' screens
	/// rest on (win lines, wilds, scatters, free-game counts, the bet levels, the FSM's states).
	/// </summary>
	public class SlotsTests : System.IDisposable
	{

		private static GameServer server;

		private static string Scene => ETHotfix.Game.Scene.GetComponent<GameSceneComponent>()?.CurrentGameScene;

		private static void LogIn(string account)
		{
			Player.Start();
			if (server == null)
			{
				server = Player.NewServer();
			}
			Player.RunUntil(() => Scene == SceneType.Login || Scene == SceneType.Lobby, 30000);
			long id = server.AccountIdOf(account);
			if (Scene == SceneType.Lobby && UserInfoComponent.Instance.UserInfo?.NPlayerId == id)
			{
				return;
			}
			Player.LogInEstablished(server, account);
			// The lobby's entry ended (its award notices up, then its popups shown), closed as the player would.
			Player.RunUntil(() => ETHotfix.Game.Scene.GetComponent<FUIAwardNoticeComponent>() != null, 30000);
			FUIHelper.CloseAllWindows();
		}

		/// <summary>Each test leaves the program at the login screen, as the other parts' tests do.</summary>
		public void Dispose()
		{
			if (server != null)
			{
				Player.LogOut();
			}
		}

		private static GObject Find(string path)
		{
			GObject at = GRoot.inst;
			foreach (string name in path.Split('/'))
			{
				at = Children(at).FirstOrDefault(c => c.name == name && c.visible);
				if (at == null)
				{
					return null;
				}
			}
			return at;
		}

		/// <summary>The named children of an object, looking through unnamed windows and components.</summary>
		private static IEnumerable<GObject> Children(GObject parent)
		{
			if (!(parent is GComponent com))
			{
				yield break;
			}
			foreach (GObject child in com.GetChildren())
			{
				if (string.IsNullOrEmpty(child.name) || child is GWindow)
				{
					foreach (GObject inner in Children(child))
					{
						yield return inner;
					}
				}
				yield return child;
			}
		}

		private static void Click(string path)
		{
			Player.RunUntil(() => Find(path) != null, 10000);
			Find(path).onClick.Call();
		}

		/// <summary>Lobby tile -> room -> quick start, until the game's main screen has its table info.</summary>
		private static dynamic Enter(string tile, string scene, Func<dynamic> main)
		{
			LogIn("62-81239111");
			// A player logging in again while seated goes back to the room of the last game.
			Player.RunUntil(() => Find($"Lobby/GameList/{tile}/spine_GLoader") != null || Find("Room/closeButton") != null, 10000);
			if (Find("Room/closeButton") != null)
			{
				Player.BackToLobby();
			}
			Click($"Lobby/GameList/{tile}/spine_GLoader");
			Player.RunUntil(() => Scene == SceneType.Room, 10000);
			Click("Room/Btn_QuickGame");
			Player.RunUntil(() => Scene == scene && main() != null && (long)main().SelfGold > 0, 20000);
			return main();
		}


		/// <summary>One spin from the begin button: the bet comes off, the server's reels come back and the game waits for the next spin.</summary>
		private static void Spin(string screen, LineSlotsGame game, dynamic main, int lastSymbol, bool keepsItsState = true)
		{
			// The server's draws (the same at any bet) seeded so that the spin is a plain one (free games, jackpots and bonus games are SlotsPlayTests').
			Player.Rig(game, (long)main.YaFen, (spin, round) => round == null && spin.JPType == 0 && spin.Type == 0);
			// The last spin's win may still be counting up on the screen: the gold it ends at.
			if (((object)main).GetType().GetField("totalGold") != null)
			{
				Player.RunUntil(() => (long)main.SelfGold == (long)main.totalGold, 5000);
			}
			long gold = main.SelfGold;
			long bet = main.YaFen;
			Assert.True(bet > 0);
			object before = main.SlotsInfo;
			if (keepsItsState)
			{
				Player.RunUntil(() => Player.Idle((object)main.FSMComponent), 10000);
			}
			// The bet comes off as the reels start (the button takes a tap again only after a while); a win is paid when they have stopped.
			Player.PlayUntil(() => (long)main.SelfGold == gold - bet, 10000, $"{screen}/Slots_BottomMenu/begin");
			Player.RunUntil(() => main.SlotsInfo != before, 30000);
			IList<int> reels = main.SlotsInfo.Result;
			Assert.Equal(15, reels.Count);
			Assert.All(reels, s => Assert.InRange(s, 1, lastSymbol));
			if (keepsItsState)
			{
				Player.RunUntil(() => Player.Idle((object)main.FSMComponent), 60000);
			}
		}

		private static void DFDC()
		{
			dynamic main = Enter("Slots_DFDC", "Slots_DFDC_Game", () => ETHotfix.Game.Scene.GetComponent<FUIDFDCMainComponent>());
			Assert.Equal(100, (long)main.CurrentGoldRate);
			Spin("DFDCMain", LineSlotsGame.DFDC, main, 17);
			long bet = main.YaFen;
			Player.RunUntil(() => !(bool)main.FSMComponent.isRunState, 60000);
			Player.PlayUntil(() => (long)main.YaFen != bet, 10000, "DFDCMain/Slots_BottomMenu/Btn_Add");
			Assert.Equal(bet * 2, (long)main.YaFen);
			Spin("DFDCMain", LineSlotsGame.DFDC, main, 17);
			Player.RunUntil(() => !(bool)main.FSMComponent.isRunState, 60000);
			Player.PlayUntil(() => (long)main.YaFen != bet * 2, 10000, "DFDCMain/Slots_BottomMenu/Btn_Reduce");
			Assert.Equal(bet, (long)main.YaFen);
			// Below the first level comes the top one, which asks for VIP 4 and a bound account: the
			// begin button offers the gift bag instead of spinning.
			Player.PlayUntil(() => (long)main.YaFen != bet, 10000, "DFDCMain/Slots_BottomMenu/Btn_Reduce");
			Assert.Equal(E_Bet_State.LockWithVipAndBind, (E_Bet_State)main.E_Bet_State);
			// The last spin's win counted up first.
			Player.RunUntil(() => (long)main.SelfGold == (long)main.totalGold, 5000);
			long gold = main.SelfGold;
			Player.PlayUntil(() => Player.Shown("BindFaceBook"), 10000, "DFDCMain/Slots_BottomMenu/begin");
			Assert.True(Player.Idle((object)main.FSMComponent));
			Assert.Equal(gold, (long)main.SelfGold);
			FUIHelper.CloseAllWindows();
			Player.BackToLobby();
		}

		private static void DFDC_2()
		{
			dynamic main = Enter("Slots_DFDC_2", "Slots_DFDC_2_Game", () => ETHotfix.Game.Scene.GetComponent<FUIDFDC_2MainComponent>());
			Spin("DFDC_2Main", LineSlotsGame.DFDC_2, main, 17);
			Player.BackToLobby();
		}

		private static void FFF()
		{
			dynamic main = Enter("Slots_FFF", "Slots_FFF_Game", () => ETHotfix.Game.Scene.GetComponent<FUIFFFMainComponent>());
			Spin("FFFMain", LineSlotsGame.FFF, main, 11);
			Player.BackToLobby();
		}

		private static void WL()
		{
			dynamic main = Enter("Slots_WL", "Slots_WL_Game", () => ETHotfix.Game.Scene.GetComponent<FUIWLMainComponent>());
			Spin("WLMain", LineSlotsGame.WL, main, 13);
			Player.BackToLobby();
		}

		private static void WL_2()
		{
			dynamic main = Enter("Slots_WL_2", "Slots_WL_2_Game", () => ETHotfix.Game.Scene.GetComponent<FUIWL_2MainComponent>());
			Spin("WL_2Main", LineSlotsGame.WL_2, main, 13);
			Player.BackToLobby();
		}

		private static void PANDA()
		{
			dynamic main = Enter("Slots_PANDA", "Slots_PANDA_Game", () => ETHotfix.Game.Scene.GetComponent<FUIPANDAMainComponent>());
			Spin("PANDAMain", LineSlotsGame.PANDA, main, 12, false);
			Player.BackToLobby();
		}

		private static void PigBank()
		{
			dynamic main = Enter("Slots_PigBank", "Slots_PigBank_Game", () => ETHotfix.Game.Scene.GetComponent<FUIPigBankMainComponent>());
			Spin("PigBank_Main", LineSlotsGame.PigBank, main, 12);
			Player.BackToLobby();
		}

		/// <summary>
		/// The seven games one after the other in one login (jobs 35 to 41), from the lobby tile to a
		/// spin and back to the lobby; DFDC also through its bet levels and a locked level.
		/// </summary>
		[Fact]
		public void EachGameIsEnteredFromItsTileAndSpins()
		{
			DFDC();
			DFDC_2();
			FFF();
			WL();
			WL_2();
			PANDA();
			PigBank();
		}

		/// <summary>Adds gold (type 1) or VIP experience (2) on the server, as the developer panel does, until done says so.</summary>
		private static void Modify(int type, long value, Func<LobbyPlayer, bool> done)
		{
			ETHotfix.SessionComponent.Instance.Session.Send(new C2MH_Test_Modify { Type = type, Value = value });
			Player.RunUntil(() => done(server.LobbyPlayerOf(UserInfoComponent.Instance.UserInfo.NPlayerId)));
		}

		[Fact]
		public void TooLittleGoldForTheBetOffersTheReliefGoldBelowThePlayersOwnVipLimit()
		{
			LogIn("62-81239111");
			LobbyPlayer me = server.LobbyPlayerOf(UserInfoComponent.Instance.UserInfo.NPlayerId);
			long gold = me.Info.NGold;
			long vipExp = me.Info.VipExp;
			// VIP 2: its relief limit 20,000, VIP 1's 15,000; 17,000 gold, less than the second bet level's stake.
			Modify(2, VIPHelper.GetVipConfig(2).exp - vipExp, p => p.Info.VipExp == VIPHelper.GetVipConfig(2).exp);
			Modify(1, 17000 - gold, p => p.Info.NGold == 17000);
			try
			{
				Player.RunUntil(() => VIPHelper.GetVipLv() == 2 && UserInfoComponent.Instance.UserInfo.NGold == 17000, 10000);
				FUIHelper.CloseAllWindows();
				Assert.True(UserInfoComponent.Instance.UserInfo.JjjRemainedNum > 0);
				Assert.True(17000 < VIPHelper.GetVipConfig(2).reliefGoldLimit);
				dynamic main = Enter("Slots_DFDC", "Slots_DFDC_Game", () => ETHotfix.Game.Scene.GetComponent<FUIDFDCMainComponent>());
				Player.PlayUntil(() => (long)main.YaFen > 17000, 10000, "DFDCMain/Slots_BottomMenu/Btn_Add");
				Assert.Equal(E_Bet_State.GoldNoEnough, (E_Bet_State)main.E_Bet_State);
				Player.PlayUntil(() => ETHotfix.Game.Scene.GetComponent<FUIReliefGoldComponent>()?.Window.IsShowing == true, 10000, "DFDCMain/Slots_BottomMenu/begin");
				FUIHelper.CloseAllWindows();
				Player.BackToLobby();
			}
			finally
			{
				Modify(1, gold - server.LobbyPlayerOf(UserInfoComponent.Instance.UserInfo.NPlayerId).Info.NGold, p => p.Info.NGold == gold);
				Modify(2, vipExp - VIPHelper.GetVipConfig(2).exp, p => p.Info.VipExp == vipExp);
			}
		}

		/// <summary>Reels are given row by row: five a row, three rows (as the server sends them).</summary>
		private static List<int> Rows(params int[] rows)
		{
			return rows.ToList();
		}

		[Fact]
		public void WL_LinesRunFromTheLeftWithDragonsAsWildsAndCoinsAndRedPacketsPayApart()
		{
			// Row 0: 1 1 dragon 1 5; coins (12) at reels 1, 3 and 4 of row 1; red packets (7) on both outer reels.
			SlotsWLResult result = SlotsWLHelper.Calculate(Rows(
				1, 1, 15, 1, 5,
				7, 12, 2, 12, 12,
				3, 4, 6, 8, 7), false);
			// 1 runs over four reels (the dragon stands in for it), the coins make a group of three.
			Assert.Contains(new List<int> { 0, 3, 6, 9 }, result.result);
			Assert.Contains(new List<int> { 4, 10, 13 }, result.result);
			Assert.Equal(new[] { 1, 14 }, result.HongBao);
			// A line of only two reels pays nothing.
			Assert.Empty(SlotsWLHelper.Calculate(Rows(1, 1, 2, 3, 4, 5, 6, 2, 3, 4, 8, 9, 10, 11, 3), false).result);
			// The free game the player picks: its dragon joins the reels' symbols.
			Assert.Equal(new[] { 10, 13, 15, 20, 25 }, SlotsWLHelper.GetFreeGameTimes());
			Assert.Contains(18, SlotsWLHelper.GetFreeGameSlotsItem(E_WL_LongType.Long_0, 2));
			Assert.DoesNotContain(18, SlotsWLHelper.GetFreeGameSlotsItem(E_WL_LongType.Long_0, 0));
		}

		[Fact]
		public void PANDA_TheWildFillsALineAndThreeScattersMarkTheReelsAfterThem()
		{
			SlotsPANDAResult result = SlotsPANDAHelper.Calculate(Rows(
				2, 11, 2, 2, 2,
				12, 3, 12, 4, 12,
				5, 6, 7, 8, 9));
			Assert.True(result.isHaveFive);
			Assert.Equal(3, result.TaiJi.Count);
			Assert.Equal(new[] { 3, 4 }, result.PlayKuangList);
			// The wild never stands on the outer reels.
			Assert.DoesNotContain((int)E_Panda_Icon.Acacia, SlotsPANDAHelper.GetNormalSlotsItem(0));
			Assert.Contains((int)E_Panda_Icon.Acacia, SlotsPANDAHelper.GetNormalSlotsItem(2));
		}

		[Fact]
		public void PigBank_BanksGiveBonusAndFreeGamesAndTheTopSymbolPaysFromTwoReels()
		{
			SlotsPigBankResult three = SlotsPigBankHelper.Calculate(Rows(
				12, 1, 12, 2, 12,
				3, 4, 5, 6, 7,
				8, 1, 2, 3, 4));
			Assert.Equal(3, three.bank.Count);
			Assert.Equal(5, three.BonusGameCount);
			Assert.Equal(10, three.FreeGameCount);
			SlotsPigBankResult five = SlotsPigBankHelper.Calculate(Rows(
				12, 12, 12, 12, 12,
				3, 4, 5, 6, 7,
				8, 1, 2, 3, 4));
			Assert.Equal(25, five.FreeGameCount);
			SlotsPigBankResult none = SlotsPigBankHelper.Calculate(Rows(
				9, 9, 1, 2, 3,
				4, 5, 6, 7, 8,
				1, 2, 3, 4, 5));
			Assert.Equal(0, none.FreeGameCount);
			Assert.Contains(none.result_Dic.Values, line => line.Count == 2);
			// Outside free games no gold column moves; in one a full column moves up.
			Assert.All(SlotsPigBankHelper.GetGoldTweenType(new List<E_ThreeGoldPosType> { E_ThreeGoldPosType.Center }, false), t => Assert.Equal(E_ThreeGoldTweenPosType.None, t));
			Assert.NotEqual(E_ThreeGoldTweenPosType.None, SlotsPigBankHelper.GetGoldTweenType(new List<E_ThreeGoldPosType> { E_ThreeGoldPosType.Center }, true)[0]);
			Assert.Equal(E_ThreeGoldPosType.Center, SlotsPigBankHelper.GetGoldTypeForFreeGame(new[] { 10, 10, 10 }));
		}
	}
}
