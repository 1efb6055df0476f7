using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using agora_gaming_rtc;
using ETHotfix;
using FairyGUI;
using Server;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The roulette table and the poker machine (jobs 47 and 48): the program logged in to the server
	/// stand-in in this process, each game entered from the lobby's tile and a seat, as a player does.
	/// </summary>
	public class TableGamesTests : System.IDisposable
	{
		private const string Account = "62-81239013";

		private static GameServer server;

		private static LobbyPlayer Me => server.PlayerOf(server.GateSessionOf(UserInfoComponent.Instance.UserInfo.NPlayerId));

		private static void LogIn()
		{
			Player.Start();
			if (server == null)
			{
				server = Player.NewServer();
			}
			Player.RunUntil(() => Scene == SceneType.Login || Scene == SceneType.Lobby || Scene == SceneType.Room || Scene.EndsWith("_Game"), 30000);
			long id = server.AccountIdOf(Account);
			if (UserInfoComponent.Instance.UserInfo?.NPlayerId != id || server.GateSessionOf(id) == null)
			{
				Player.LogInEstablished(server, Account);
				// The lobby's entry ended (its award notices up, then its popups shown).
				Player.RunUntil(() => ETHotfix.Game.Scene.GetComponent<FUIAwardNoticeComponent>() != null, 30000);
			}
			Player.BackToLobby();
		}

		public void Dispose()
		{
			if (server != null && Scene != SceneType.Login)
			{
				Player.BackToLobby();
			}
		}

		private static string Scene => ETHotfix.Game.Scene.GetComponent<GameSceneComponent>()?.CurrentGameScene ?? "";

		private static void Click(string path)
		{
			Launcher.Terminal.Run("click " + path);
			Player.Frames(2);
		}

		/// <summary>The lobby tile of the game, then the seat of the table list.</summary>
		private static void Sit(string game, string seat)
		{
			Click($"Lobby/GameList/{game}/spine_GLoader");
			Player.RunUntil(() => Scene == SceneType.Room && Find(seat.Split('/')[0]) != null, 10000);
			Player.Frames(5);
			Click(seat);
			Player.RunUntil(() => Scene == game + "_Game" && ETHotfix.Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished, 15000);
		}

		private static GObject Find(string path)
		{
			GObject at = GRoot.inst;
			foreach (string name in path.Split('/'))
			{
				at = Descendants(at).FirstOrDefault(o => o != at && o.name == name && o.visible);
				if (at == null)
				{
					return null;
				}
			}
			return at;
		}

		private static IEnumerable<GObject> Descendants(GObject o)
		{
			yield return o;
			if (o is GComponent com)
			{
				foreach (GObject child in com.GetChildren())
				{
					foreach (GObject d in Descendants(child))
					{
						yield return d;
					}
				}
			}
		}

		private static List<string> Tips()
		{
			return Descendants(GRoot.inst).Where(o => o.name == "Tip").SelectMany(Descendants).Where(o => o.name == "content").Select(o => o.text).ToList();
		}

		private static string Lamp(int spot)
		{
			return ((GButton)Find($"MMJL_MainView/MainBet/bet_{spot}")).GetController("button_state").selectedIndex.ToString();
		}

		[Fact]
		public void BetsOnTheRouletteTableArePaidByTheNumberTheWheelLights()
		{
			LogIn();
			server.MmjlDraw = () => (6, new List<int> { 6 });
			// Another player sits at the table first, as a second device does.
			long other = server.SocialOf(server.AccountIdOf("62-81239014")).AccountId;
			server.Sit(server.LobbyPlayerOf(other), (long)GameServer.GameMapOf((int)EServerMapId.MMJL_Room_1) * 10000 + 1, 5);
			Sit("MMJL", "Table_8/TableList/#0/seat_2");
			FUIMainViewComponent view = ETHotfix.Game.Scene.GetComponent<FUIMainViewComponent>();
			Player.RunUntil(() => view.isCanBetting, 10000);
			long gold = Me.Info.NGold;
			Assert.Equal(gold, view.ScoreTotal);

			// Voice: a seated player speaking shows at their seat; the player's own seat starts muted.
			AudioVolumeInfo Speaker(long id) => new AudioVolumeInfo { uid = (uint)id, volume = 80 };
			ETHotfix.Game.EventSystem.Run("SpeakingFromOther", new AgoraInfo(new[] { Speaker(other), Speaker(Me.Info.NPlayerId) }, 2, 160));
			int Voice(int pos) => ((GComponent)Find($"MMJL_MainView/player_{pos}/voiceMain")).GetController("state").selectedIndex;
			Assert.Equal((int)EPlayerVoiceState.Speak, Voice(5));
			Assert.Equal((int)EPlayerVoiceState.Mute, Voice(Me.Pos));

			// 100 on the number 6, on even and on the number 1.
			Click("MMJL_MainView/MainBet/bet_6");
			Click("MMJL_MainView/MainBet/bet_14");
			Click("MMJL_MainView/MainBet/bet_1");
			Assert.Equal(gold - 300, view.ScoreTotal);
			Player.RunUntil(() => Me.Info.NGold == gold - 300, 5000);

			// 6 lights its number (12 times the stake), even (twice), 4-6 and 5-8; the 1 is lost.
			Player.RunUntil(() => view.ScoreWin == 1400, 60000);
			Assert.Equal(gold + 1100, Me.Info.NGold);
			// The lit spots are on, the rest are off for the settlement.
			Assert.Equal(new[] { "1", "1", "1", "1", "2", "2" }, new[] { 6, 14, 16, 20, 1, 13 }.Select(Lamp));
			Player.RunUntil(() => view.ScoreTotal == gold + 1100, 10000);
		}

		[Fact]
		public void AnotherSeatsGoldShowsAsItIsGivenAndIsBroughtUpToDateAtEachRoundStart()
		{
			LogIn();
			LobbyPlayer other = server.LobbyPlayerOf(server.SocialOf(server.AccountIdOf("62-81239015")).AccountId);
			server.Sit(other, (long)GameServer.GameMapOf((int)EServerMapId.MMJL_Room_1) * 10000 + 4, 3);
			Sit("MMJL", "Table_8/TableList/#3/seat_1");
			FUIMainViewComponent view = ETHotfix.Game.Scene.GetComponent<FUIMainViewComponent>();
			Player.RunUntil(() => view.isCanBetting, 10000);
			bool Shows() => Find("MMJL_MainView/player_3/goldNum").text == GoldHelper.ToCommasNumber(other.Info.NGold);
			Assert.True(Shows());
			// Gold given to the other player outside play (a reward) shows at its seat at once.
			server.GiveGold(other, 5000);
			Player.RunUntil(Shows, 5000);
			// Gold the table was not told of shows from the next round's start.
			other.Info.NGold += 7000;
			Player.RunUntil(Shows, 90000);
		}

		[Fact]
		public void AnotherSeatCountsUpToItsWholeWinAndASeatLeftAsItCountsShowsOnlyItsNewPlayersGold()
		{
			LogIn();
			server.MmjlDraw = () => (6, new List<int> { 6 });
			long table = (long)GameServer.GameMapOf((int)EServerMapId.MMJL_Room_1) * 10000 + 6;
			LobbyPlayer Other(string account) => server.LobbyPlayerOf(server.SocialOf(server.AccountIdOf(account)).AccountId);
			LobbyPlayer winner = Other("62-81239016"), leaver = Other("62-81239017"), comer = Other("62-81239018");
			server.GiveGold(winner, 10000);
			server.GiveGold(leaver, 10000);
			server.Sit(winner, table, 5);
			server.Sit(leaver, table, 6);
			Sit("MMJL", "Table_8/TableList/#5/seat_1");
			FUIMainViewComponent view = ETHotfix.Game.Scene.GetComponent<FUIMainViewComponent>();
			Player.RunUntil(() => view.isCanBetting, 10000);
			string Gold(int pos) => Find($"MMJL_MainView/player_{pos}/goldNum").text;
			string Shown(LobbyPlayer player) => GoldHelper.ToCommasNumber(player.Info.NGold);
			// The two others stake 100 on the number 6, which the wheel lights: each wins 1200.
			long[] stakes = new long[MmjlRules.Spots];
			stakes[6] = 100;
			Assert.True(server.BetMmjl(winner, server.MmjlRoundOf(winner).Id, stakes));
			Assert.True(server.BetMmjl(leaver, server.MmjlRoundOf(leaver).Id, stakes));
			string before = Gold(6);

			// As the leaver's seat counts up its win, the leaver leaves and another player sits there.
			Player.RunUntil(() => Gold(6) != before, 60000);
			server.StandUp(leaver);
			server.Sit(comer, table, 6);
			Player.RunUntil(() => Find("MMJL_MainView/player_6/nickName").text == comer.Info.SName, 5000);
			// The winner's seat counts up to its whole gold while its win shows; the new player's seat keeps its gold.
			Player.RunUntil(() => Gold(5) == Shown(winner) || Find("MMJL_MainView/player_5/winGoldNum") == null, 10000);
			Assert.Equal(Shown(winner), Gold(5));
			Assert.Equal(Shown(comer), Gold(6));
		}

		[Fact]
		public void TheCupLightsTwoNumbersWithOneOddOrEvenAndTheHistoryKeepsTheNewestTwenty()
		{
			LogIn();
			long table = (long)GameServer.GameMapOf((int)EServerMapId.MMJL_Room_1) * 10000 + 2;
			List<NKNV> history = server.MmjlHistoryOf(table);
			history.Clear();
			history.AddRange(Enumerable.Range(1, 25).Select(i => new NKNV { Key = i % 12 + 1 }));
			server.MmjlDraw = () => (13, new List<int> { 3, 8 });
			Sit("MMJL", "Table_8/TableList/#1/seat_1");
			FUIMainViewComponent view = ETHotfix.Game.Scene.GetComponent<FUIMainViewComponent>();
			Player.RunUntil(() => view.isCanBetting, 10000);
			List<string> Balls() => Enumerable.Range(0, 20).Select(i => ((GLoader)Find($"MMJL_MainView/HistoryTop/history_{i}/bet")).url).ToList();
			// Of 25 lit numbers the newest 20 show, oldest first (even numbers with a leading 0).
			Assert.Equal("ui://mmjl@MmjlGame/qiu_7", Balls()[0]);
			Assert.Equal("ui://mmjl@MmjlGame/qiu_02", Balls()[19]);

			Click("MMJL_MainView/MainBet/bet_3");
			Click("MMJL_MainView/MainBet/bet_8");
			Click("MMJL_MainView/MainBet/bet_13");
			Click("MMJL_MainView/MainBet/bet_14");
			long gold = view.ScoreTotal;

			// 3 and 8 are lit with their threes and fours; of odd and even only even stays, the
			// second number being even: 1200 + 1200 + 200.
			Player.RunUntil(() => view.ScoreWin == 2600, 60000);
			Assert.Equal(new[] { "1", "1", "1", "1", "1", "1", "1", "2" }, new[] { 3, 8, 14, 15, 19, 17, 20, 13 }.Select(Lamp));
			Player.RunUntil(() => view.ScoreTotal == gold + 2600, 10000);
			Assert.Equal("ui://mmjl@MmjlGame/qiu_3", Balls()[18]);
			Assert.Equal("ui://mmjl@MmjlGame/qiu_08", Balls()[19]);
			Assert.Equal("ui://mmjl@MmjlGame/qiu_9", Balls()[0]);
		}

		[Fact]
		public void ABetAboveASpotsLimitIsCappedAndRefusedWithTheVipTip()
		{
			LogIn();
			Sit("MMJL", "Table_8/TableList/#2/seat_2");
			FUIMainViewComponent view = ETHotfix.Game.Scene.GetComponent<FUIMainViewComponent>();
			Player.RunUntil(() => view.isCanBetting, 10000);
			// The largest stake, 10000, on the number 5 until its limit (VIP 1: 300,000).
			for (int i = 0; i < 4; i++)
			{
				Click("MMJL_MainView/MainBet/changeRate_Button");
			}
			Assert.Equal(10000, view.Rate);
			long gold = view.ScoreTotal;
			for (int i = 0; i < 31; i++)
			{
				Click("MMJL_MainView/MainBet/bet_5");
			}
			Assert.Equal("300,000", ((GTextField)Find("MMJL_MainView/MainBet/bet_5/score_text")).text);
			Assert.Equal(gold - 300000, view.ScoreTotal);
			Assert.Contains(Tips(), t => t.Contains("VIP"));
			Player.RunUntil(() => Me.Info.NGold == gold - 300000, 5000);
		}

		[Fact]
		public void ReliefGoldIsGivenAtTheTableAfterAFallFromAboveItsLine()
		{
			LogIn();
			long gold = Me.Info.NGold;
			VipConfig row = VIPHelper.GetVipConfig(VIPHelper.GetVipLv());
			// The lobby's gold above the line, as the developer panel sets it; the wheel lights the 6.
			void SetGold(long to) => SessionComponent.Instance.Session.Send(new C2MH_Test_Modify { Type = 1, Value = to - Me.Info.NGold });
			SetGold(row.reliefGoldLimit + 1000);
			Player.RunUntil(() => UserInfoComponent.Instance.UserInfo.NGold == row.reliefGoldLimit + 1000);
			server.MmjlDraw = () => (6, new List<int> { 6 });
			try
			{
				Sit("MMJL", "Table_8/TableList/#4/seat_1");
				FUIMainViewComponent view = ETHotfix.Game.Scene.GetComponent<FUIMainViewComponent>();
				Player.RunUntil(() => view.isCanBetting, 10000);
				// 5000 a tap on the number 1 until less than a tap is left: the table opens the relief window.
				for (int i = 0; i < 3; i++)
				{
					Click("MMJL_MainView/MainBet/changeRate_Button");
				}
				while (view.ScoreTotal >= view.Rate)
				{
					Click("MMJL_MainView/MainBet/bet_1");
				}
				Player.RunUntil(() => Find("ReliefGold/Btn_Get") != null, 10000);
				long left = view.ScoreTotal;
				Click("ReliefGold/Btn_Get");
				Player.RunUntil(() => Me.Info.NGold == left + row.reliefGold, 10000);
				Player.PlayUntil(() => view.ScoreTotal == left + row.reliefGold, 30000, "Award/block");
			}
			finally
			{
				SetGold(gold);
			}
		}

		/// <summary>The poker machine at the seat, once it shows the player's gold and takes a bet.</summary>
		private static FUIPAMAN_MainComponent SitAtMachine(string seat)
		{
			Sit("Card_PAMAN", seat);
			FUIPAMAN_MainComponent machine = ETHotfix.Game.Scene.GetComponent<FUIPAMAN_MainComponent>();
			Player.RunUntil(() => machine.SelfGold == Me.Info.NGold && Find("PAMAN_Main/Btn_bet").enabled, 10000);
			return machine;
		}

		/// <summary>What the program logs while it plays.</summary>
		private static string Logged(Action play)
		{
			StringWriter output = new StringWriter();
			TextWriter console = Console.Out;
			Console.SetOut(output);
			try
			{
				play();
			}
			finally
			{
				Console.SetOut(console);
			}
			return output.ToString();
		}

		/// <summary>A game of one stage opened, until its hand waits for the score button.</summary>
		private static void BetOnceAndOpen()
		{
			Click("PAMAN_Main/Btn_bet");
			Player.RunUntil(() => Find("PAMAN_Main/Btn_AllOpen").enabled, 10000);
			Click("PAMAN_Main/Btn_AllOpen");
			Player.RunUntil(() => Find("PAMAN_Main/Btn_Score").enabled, 15000);
		}

		[Fact]
		public void APokerMachineGameIsBetInStagesAndPaysItsBestFive()
		{
			LogIn();
			// Three 5s and two 9s among the seven: a full house.
			server.PamanDeal = () => new List<int> { 105, 402, 205, 109, 209, 305, 413 };
			string output = Logged(() =>
			{
				FUIPAMAN_MainComponent machine = SitAtMachine("Table_1/TableList/#0/seat_1");
				long gold = machine.SelfGold;
				// Idle, the score button takes no touch; the jackpot is chosen between games.
				Click("PAMAN_Main/Btn_Score");
				Assert.False(machine.FSMComponent.IsScoreState);
				Click("PAMAN_Main/Btn_ChangeJackPotNum");
				Click("PAMAN_Main/JackPotNumChose/list/gourd_2");
				Player.RunUntil(() => Find("PAMAN_Main/JackPotNum_Text").text == "2" && !Find("PAMAN_Main/JackPotNumChose").internalVisible, 5000);
				Assert.Equal(2, server.PamanOf(Me).GourdType);

				Click("PAMAN_Main/Btn_bet");
				Player.RunUntil(() => Find("PAMAN_Main/Btn_bet").enabled, 10000);
				Click("PAMAN_Main/Btn_bet");
				Player.RunUntil(() => Find("PAMAN_Main/Btn_AllOpen").enabled, 10000);
				Assert.Equal(gold - 200, machine.SelfGold);
				Click("PAMAN_Main/Btn_AllOpen");
				Player.RunUntil(() => machine.ResultInfo.Result.Count == 7 && Find("PAMAN_Main/Btn_Score").enabled, 15000);

				Assert.Equal((int)EPAMAN_CardType.Gourd, machine.ResultInfo.CardType);
				Assert.Equal(1400, machine.ResultInfo.BaseGold);
				// The two cards outside the hand are marked as discarded.
				IEnumerable<int> Discarded() => Enumerable.Range(0, 7).Where(i => ((GLabel)Find($"PAMAN_Main/Item{i + 1}")).GetController("state").selectedIndex == (int)EPAWAN_CardState.Discard_State);
				Player.RunUntil(() => Discarded().Any(), 10000);
				Assert.Equal(new[] { 1, 6 }, Discarded());
				// The machine waits for the score button once the hand is shown.
				Player.RunUntil(() => machine.FuiPAMAN_Main.BeginButtonControl.selectedIndex == (int)EPAMAN_BeginButtonState.Score, 10000);
				Click("PAMAN_Main/Btn_Score");
				Player.RunUntil(() => machine.SelfGold == gold + 1200, 20000);
				Assert.Equal(gold + 1200, Me.Info.NGold);
				// Back to idle, ready for the next game.
				Player.RunUntil(() => Find("PAMAN_Main/Btn_bet").enabled, 10000);
			});
			// Every sound and music the game played was found in its audio bundle.
			Assert.DoesNotContain("AudioClip", output);
		}

		[Fact]
		public void APokerMachineLeftAsItsWinIsCountedStartsFreshWhenSatAtAgain()
		{
			LogIn();
			server.PamanDeal = () => new List<int> { 105, 402, 205, 109, 209, 305, 413 };
			string output = Logged(() =>
			{
				FUIPAMAN_MainComponent machine = SitAtMachine("Table_1/TableList/#0/seat_1");
				BetOnceAndOpen();
				Click("PAMAN_Main/Btn_Score");
				// Counted up to the gold won, the machine waits to go idle: left then.
				Player.RunUntil(() => machine.SelfGold == Me.Info.NGold, 20000);
				Click("PAMAN_Main/closeButton");
				Player.BackToLobby();
				machine = SitAtMachine("Table_1/TableList/#0/seat_1");
				// A new game from its first stage; its hand is shown once the last one's wait is long over.
				BetOnceAndOpen();
				Assert.Equal(EPAMAN_BetStage.First, machine.FSMComponent.BetStage);
			});
			// Nothing of the machine, old or new, threw.
			Assert.DoesNotMatch(@"at ETHotfix\.\w*PAMAN", output);
		}

		[Fact]
		public void ALetterTypedIntoAnAutoPlayLimitIsRefusedWithTheFormatTip()
		{
			LogIn();
			SitAtMachine("Table_1/TableList/#1/seat_1");
			Launcher.Terminal.Run("hold PAMAN_Main/Btn_bet 2");
			Player.RunUntil(() => Launcher.Terminal.Idle, 10000);
			// Typed into the loss limit, the box takes the keystrokes and, left, says its format is wrong.
			Launcher.Terminal.Run("text PAMAN_Main/PAMAN_AI/Lose_Frame/content 5x");
			Assert.Contains(TipLanguageId.InputFormatWrong, Tips());
		}

		[Fact]
		public void AutoPlayBetsTheChosenStagesOpensAndScoresByItselfUntilStopped()
		{
			LogIn();
			server.PamanDeal = () => new List<int> { 102, 203, 307, 409, 111, 212, 313 };
			FUIPAMAN_MainComponent machine = SitAtMachine("Table_1/TableList/#1/seat_1");
			long gold = machine.SelfGold;

			// A long press on the bet button opens the auto play settings, and bets nothing.
			Launcher.Terminal.Run("hold PAMAN_Main/Btn_bet 2");
			Player.RunUntil(() => Launcher.Terminal.Idle, 10000);
			Assert.Equal(1, ((GComponent)Find("PAMAN_Main")).GetController("AIControl").selectedIndex);
			Assert.Equal(gold, machine.SelfGold);
			Click("PAMAN_Main/PAMAN_AI/YaFenTime_List/item1");
			Click("PAMAN_Main/PAMAN_AI/Btn_Start");
			Assert.Equal(2, machine.PAMAN_AI.YaFenTimes);
			Assert.True(machine.isAutoGame);
			// Two stages a game: the first is opened and scored by itself (no hand, nothing paid) and the next bet.
			Player.RunUntil(() => Me.Info.NGold <= gold - 400, 60000);
			Click("PAMAN_Main/Btn_stop");
			Player.RunUntil(() => !machine.isAutoGame && Find("PAMAN_Main/Btn_bet").enabled, 30000);
			Assert.Equal(Me.Info.NGold, machine.SelfGold);
			Assert.Equal(0, (Me.Info.NGold - gold) % 200);
		}
	}
}
