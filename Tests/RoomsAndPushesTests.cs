using System;
using System.Collections.Generic;
using System.Linq;
using ETHotfix;
using ETModel;
using FairyGUI;
using Server;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Rooms with other players and the server's own pushes (jobs 13, 19, 20, 22 and 25): the program
	/// logged in to the server stand-in in this process, another player on a connection of its own as a
	/// second device, and the server's clock and play hooks at work.
	/// </summary>
	public class RoomsAndPushesTests : System.IDisposable
	{
		private const string Account = "62-81239201";

		private static GameServer server;

		private static string Scene => ETHotfix.Game.Scene.GetComponent<GameSceneComponent>()?.CurrentGameScene ?? "";

		private static LobbyPlayer Me => server.LobbyPlayerOf(server.AccountIdOf(Account));

		/// <summary>The program in the lobby, logged in (again, where a test's end left it out) as an established player.</summary>
		private static void LogIn()
		{
			Player.Start();
			server = server ?? Player.NewServer();
			Player.RunUntil(() => Scene == SceneType.Login || Scene == SceneType.Lobby || Scene == SceneType.Room || Scene.EndsWith("_Game"), 30000);
			long id = server.AccountIdOf(Account);
			if (UserInfoComponent.Instance.UserInfo?.NPlayerId != id || !Online || Scene != SceneType.Lobby)
			{
				Player.LogInEstablished(server, Account);
			}
			Player.RunUntil(() => ETHotfix.Game.Scene.GetComponent<GameScene>().GetComponent<FUIAwardNoticeComponent>() != null, 20000);
			FUIHelper.CloseAllWindows();
		}

		/// <summary>The program's gate session is open (a second login closes it).</summary>
		private static bool Online => ETHotfix.SessionComponent.Instance?.Session?.IsDisposed == false;

		public void Dispose()
		{
			server.Settings.IdleSeconds = 300;
			server.Settings.KickSeconds = 10;
			server.Settings.KeyWins = 5;
			if (Scene != SceneType.Lobby && Scene != SceneType.Login && Online)
			{
				RoomHelper.LeaveRoomAsync().Coroutine();
				Player.RunUntil(() => Scene == SceneType.Lobby, 20000);
			}
		}

		private static void Click(string path)
		{
			Launcher.Terminal.Run("click " + path);
			Player.Frames(2);
		}

		private static IEnumerable<GObject> Descendants(GObject o)
		{
			yield return o;
			foreach (GObject child in (o as GComponent)?.GetChildren() ?? new GObject[0])
			{
				foreach (GObject d in Descendants(child))
				{
					yield return d;
				}
			}
		}

		/// <summary>The visible object at a name path, as the terminal finds it, or null.</summary>
		private static GObject Find(string path)
		{
			GObject at = GRoot.inst;
			foreach (string name in path.Split('/'))
			{
				at = name.StartsWith("#") ? (at as GComponent)?.GetChildren().Where(c => c.visible).ElementAtOrDefault(int.Parse(name.Substring(1)))
						: Descendants(at).FirstOrDefault(o => o != at && o.name == name && o.visible);
				if (at == null)
				{
					return null;
				}
			}
			return at;
		}

		private static string Text(string path)
		{
			return Find(path)?.text;
		}

		/// <summary>Whether a tip with the text shows.</summary>
		private static bool Tipped(string text)
		{
			return Descendants(GRoot.inst).Any(o => o.name == "content" && o.text == text && o.parent.name.StartsWith("tip_") && o.parent.visible);
		}

		/// <summary>From the lobby's tile into the game's room, its table list up.</summary>
		private static void EnterRoom(string game, string tables)
		{
			Click($"Lobby/GameList/{game}/spine_GLoader");
			Player.RunUntil(() => Scene == SceneType.Room && Find(tables + "/TableList/#0") != null, 20000);
		}

		private static long TableOf(EServerMapId room, int n)
		{
			return (long) GameServer.GameMapOf((int) room) * 10000 + n;
		}

		/// <summary>
		/// A second player on a connection of its own, as a second device logs in: it sends the program's
		/// messages and keeps what the server sends it (none of it reaches the program's handlers).
		/// </summary>
		private sealed class Other : System.IDisposable
		{
			public readonly List<object> Received = new List<object>();
			public readonly long Id;
			private ETModel.Session session;
			private int rpcId;

			public Other(string account)
			{
				this.session = this.Connect(server.RealmAddress);
				R2C_Login login = this.Call<R2C_Login>(new C2R_Login { LoginInfo = new M_Login_Info { Account = account, Password = "password1" } });
				this.session.Dispose();
				this.session = this.Connect(login.Address);
				this.Call<G2C_LoginGate>(new C2G_LoginGate { Key = login.Key, AccountId = login.AccountId });
				this.Id = login.AccountId;
			}

			private ETModel.Session Connect(string address)
			{
				OpcodeTypeComponent opcodes = ETHotfix.Game.Scene.GetComponent<OpcodeTypeComponent>();
				ETModel.Session connection = ETModel.Game.Scene.GetComponent<NetOuterComponent>().Create(address);
				connection.AddComponent<SessionCallbackComponent>().MessageCallback = (s, opcode, stream) => this.Received.Add(ProtobufHelper.FromBytes(
					Activator.CreateInstance(opcodes.GetType(opcode)), stream.GetBuffer(), (int) stream.Position, (int) (stream.Length - stream.Position)));
				return connection;
			}

			public void Send(ETHotfix.IMessage message)
			{
				this.session.Send(ETHotfix.Game.Scene.GetComponent<OpcodeTypeComponent>().GetOpcode(message.GetType()), ProtobufHelper.ToBytes(message));
			}

			public T Call<T>(ETHotfix.IRequest request) where T : class, ETHotfix.IResponse
			{
				request.RpcId = ++this.rpcId;
				this.Send(request);
				T response = null;
				Player.RunUntil(() => (response = this.Received.OfType<T>().FirstOrDefault(r => r.RpcId == request.RpcId)) != null);
				return response;
			}

			public void Dispose()
			{
				this.session.Dispose();
			}
		}

		[Fact]
		public void AnotherPlayerSeatedIsSeenOnTheTableListOpensItsProfileAndSharesTheTable()
		{
			LogIn();
			using (Other other = new Other("62-81239202"))
			{
				EnterRoom("MMJL", "Table_8");
				Assert.Equal("", Text("Table_8/TableList/#0/seat_3/name"));
				other.Call<G2C_EnterMap>(new C2G_EnterMap { MapType = (int) EServerMapId.MMJL_Room_1 });
				Assert.Equal(0, other.Call<G2C_EnterMap>(new C2G_EnterMap { MapType = (int) EServerMapId.MMJL_Game_1, TableId = TableOf(EServerMapId.MMJL_Room_1, 1), Pos = 2 }).Error);
				Player.RunUntil(() => Text("Table_8/TableList/#0/seat_3/name") == "62-81239202");
				LobbyHelper.RequestGameList();
				Player.RunUntil(() => LobbyHelper.GameList?.First(g => g.GameId == (int) EServerGameId.MMJL).Num == 1);

				// The taken seat opens that player's profile, its record from the wins the server paid it.
				server.PayWin(server.LobbyPlayerOf(other.Id), 100, 700);
				// The seats take one tap in half a second (a seat tapped before, in another test, may hold the program's lock).
				Player.RunUntil(() => !Player.Locked("EnterTable"), 10000);
				Click("Table_8/TableList/#0/seat_3");
				Player.RunUntil(() => Text("OtherPlayer/PlayerName") == "62-81239202");
				Assert.Equal(other.Id.ToString(), Text("OtherPlayer/idText"));
				GComponent career = (GComponent) Find("OtherPlayer/CareerItemList");
				Assert.Equal("700", Descendants(career).OfType<GComponent>().First(c => c.GetChild("title")?.text == "Total win").GetChild("value").text);
				FUIHelper.CloseAllWindows();

				// At the same table (the seats take a tap in half a second): the other player is told of the program, and its table chat reaches the program.
				MutexLockComponent taps = ETHotfix.Game.Scene.GetComponent<MutexLockComponent>();
				bool Free()
				{
					bool free = taps.Enter("EnterTable");
					if (free)
					{
						taps.Leave("EnterTable");
					}
					return free;
				}
				Player.RunUntil(Free);
				Click("Table_8/TableList/#0/seat_1");
				Player.RunUntil(() => Scene == "MMJL_Game" && ETHotfix.Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished, 20000);
				Player.RunUntil(() => other.Received.OfType<M2C_Other_Enter_Room>().Any(m => m.PlayerId == Me.Info.NPlayerId && m.Pos == 0));
				// Its seat shows its gold as it is now, with the win paid since it sat down.
				Assert.Equal(server.LobbyPlayerOf(other.Id).Info.NGold.ToCommasNumber(), Text("MMJL_MainView/player_2/goldNum"));
				other.Send(new C2CHAT_TableChatMessage { TableId = TableOf(EServerMapId.MMJL_Room_1, 1), Content = "good luck" });
				Player.RunUntil(() => ChatHelper.RoomChatList.Any(m => m.ChatMessage.Content == "good luck" && m.ChatMessage.ChatUserInfo.Id == other.Id));
				Assert.Contains(other.Received.OfType<CHAT2C_TableChatMessage>(), m => m.Message.ChatMessage.Content == "good luck");

				// It leaves: its seat at the table empties.
				GComponent seat = (GComponent) Find("MMJL_MainView/player_2");
				Assert.NotEqual(1, seat.GetController("PlayerState").selectedIndex);
				other.Call<G2C_EnterMap>(new C2G_EnterMap { MapType = (int) EServerMapId.Lobby });
				Player.RunUntil(() => seat.GetController("PlayerState").selectedIndex == 1);
			}
		}

		[Fact]
		public void AnotherPlayersCannonRateAtAFishingTableShowsOnItsCannonAsItSitsDownAndAsItChanges()
		{
			LogIn();
			using (Other other = new Other("62-81239203"))
			{
				other.Call<G2C_EnterMap>(new C2G_EnterMap { MapType = (int) EServerMapId.Fish_LW_Room_1 });
				other.Call<G2C_EnterMap>(new C2G_EnterMap { MapType = (int) EServerMapId.Fish_LW_Game_1, TableId = TableOf(EServerMapId.Fish_LW_Room_1, 1), Pos = 1 });
				other.Send(new C2M_Fish_Pb { Nb1Pb = 50 });
				other.Call<G2C_HeartBeat>(new C2G_HeartBeat());
				EnterRoom("Fish_LW", "Table_4");
				Click("Table_4/TableList/#0/seat_1");
				Player.RunUntil(() => Scene == "Fish_LW_Game" && ETHotfix.Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished, 20000);
				Assert.Equal(50, ETHotfix.Game.Scene.GetComponent<PlayerComponent>().GetPlayerById(other.Id).InfoInGameUser.CurCannonScore);
				other.Send(new C2M_Fish_Pb { Nb1Pb = 20 });
				Player.RunUntil(() => ETHotfix.Game.Scene.GetComponent<PlayerComponent>().GetPlayerById(other.Id).InfoInGameUser.CurCannonScore == 20);
			}
		}

		[Fact]
		public void AGamesRoomWindowShowsARateButtonForEachOfItsRoomsOnlyAndEachEntersItsRoom()
		{
			LogIn();
			// The rich rooms want VIP 3: the developer panel's VIP experience.
			ETHotfix.SessionComponent.Instance.Session.Send(new C2MH_Test_Modify { Type = 2, Value = LobbyRules.Vip(3).exp });
			Player.RunUntil(() => VIPHelper.GetVipLv() >= 3, 10000);
			string[] buttons = { "Btn_NewPlayer", "Btn_Normal", "Btn_VIP", "Btn_Rich" };
			// FFF's rooms are 0 to 2 (the novice room's button has no tap: a novice is placed there), Jurassic's 1 to 3.
			foreach ((string game, string tables, int first) in new[] { ("Slots_FFF", "Table_1", 0), ("Fish_Jurassic", "Table_4", 1) })
			{
				EnterRoom(game, tables);
				Assert.Equal(buttons.Skip(first).Take(3), buttons.Where(b => Player.Shown("Room/" + b)));
				foreach (int rate in new[] { 3, 2, 1 }.Where(r => r >= first && r <= first + 2))
				{
					Player.RunUntil(() => !Player.Locked("ChangeRoomRate"));
					Click("Room/" + buttons[rate]);
					int room = (int) Enum.Parse(typeof(EServerMapId), $"{game}_Room_{rate}");
					Player.RunUntil(() => Me.RoomId == room && ETHotfix.Game.Scene.GetComponent<RoomTableComponent>().RoomConfig.Id == room && !Player.Locked("ChangeRoomRate"), 20000);
				}
				Player.BackToLobby();
			}
		}

		[Fact]
		public void ASeatTakenMeanwhileIsRefusedByName()
		{
			LogIn();
			EnterRoom("MMJL", "Table_8");

			// Another player takes a seat the list still shows free (its push not yet read): the answer names it.
			LobbyPlayer other = server.LobbyPlayerOf(server.SocialOf(server.AccountIdOf("62-81239203")).AccountId);
			server.Sit(other, TableOf(EServerMapId.MMJL_Room_1, 2), 0);
			Click("Table_8/TableList/#1/seat_1");
			Player.RunUntil(() => Text("ErrorCodeDialog/content") != null);
			Assert.Equal("This seat is taken", Text("ErrorCodeDialog/content"));
			Assert.Equal(SceneType.Room, Scene);
			Assert.Equal("62-81239203", Text("Table_8/TableList/#1/seat_1/name"));
			server.StandUp(other);
		}

		[Fact]
		public void ASecondLoginOfTheAccountTellsAndClosesTheFirst()
		{
			LogIn();
			ReconnectionComponent reconnection = ETHotfix.Game.Scene.GetComponent<ReconnectionComponent>();
			ServerSession first = server.GateSessionOf(Me.Info.NPlayerId);
			using (Other again = new Other(Account))
			{
				Player.RunUntil(() => Text("Dialog/content") == "Your account logged in on another device");
				Player.RunUntil(() => reconnection.CurrentReconnectionState == "Wait");
				Assert.NotSame(first, server.GateSessionOf(Me.Info.NPlayerId));
				Assert.Equal(0, again.Call<G2C_EnterMap>(new C2G_EnterMap { MapType = (int) EServerMapId.Lobby }).Error);
			}
			FUIHelper.CloseAllWindows();
		}

		[Fact]
		public void TheDayTurningStartsTheDailyCountsAgainAndMailsTheDaysRankAwards()
		{
			LogIn();
			WealHelper.RequestSignInAsync().Coroutine();
			Player.RunUntil(() => UserInfoComponent.Instance.UserInfo.IsSignIn && Me.Info.IsSignIn);
			// Two relief golds taken today.
			Me.Info.JjjRemainedNum = UserInfoComponent.Instance.UserInfo.JjjRemainedNum = 1;
			MailHelper.RequestMailListAsync().Coroutine();
			Player.RunUntil(() => MailHelper.MailList != null);
			int mails = MailHelper.MailList.Count;
			// The day's only BNCF win: first of the day's Fishing rank.
			Me.RoomId = (int) EServerMapId.Fish_BNCF_Room_1;
			server.PayWin(Me, 10, 200);
			Me.RoomId = 0;

			// Days of a minute: the day now is another one (but in the first minute after midnight, UTC).
			server.Settings.DaySeconds = 60;
			try
			{
				Player.RunUntil(() => !UserInfoComponent.Instance.UserInfo.IsSignIn, 5000);
				// The lobby keeps the counts the server started again.
				Assert.Equal(Me.Info.JjjRemainedNum, UserInfoComponent.Instance.UserInfo.JjjRemainedNum);
				Assert.Equal(Me.Info.SignInDays, UserInfoComponent.Instance.UserInfo.SignInDays);
				Player.RunUntil(() => MailHelper.MailList.Count > mails);
			}
			finally
			{
				// The day turns again as its length goes back.
				UserInfoComponent.Instance.UserInfo.IsSignIn = true;
				server.Settings.DaySeconds = 86400;
				Player.RunUntil(() => !UserInfoComponent.Instance.UserInfo.IsSignIn);
			}
		}

		[Fact]
		public void BigWinsAtATableAreAnnouncedKeyAwardsAreTakenOnceAndTheIdleAreTakenOut()
		{
			LogIn();
			server.Settings.KeyWins = 1;
			EnterRoom("Slots_Zeus", "Table_1");
			Click("Table_1/TableList/#0/seat_1");
			Player.RunUntil(() => Scene == "Slots_Zeus_Game" && ETHotfix.Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished, 20000);

			// Three wins settled, a key dropped for each; the big one (30 times the bet) is announced.
			server.PayWin(Me, 100, 500);
			server.PayWin(Me, 100, 2900);
			server.PayWin(Me, 100, 3000);
			Player.RunUntil(() => Text("AwardNotice/goldText") == "3,000");
			Assert.Equal(Me.Info.SName, Text("AwardNotice/playerName"));
			Player.RunUntil(() => Find("AwardNotice") == null, 20000);

			// The key page: the first award (3 keys) is taken once, the second (6) not yet.
			server.FeaturesOf(Me.Info.NPlayerId).KeyCount = 3;
			ETHotfix.Game.Scene.GetComponent<FUICollectKeyMainComponent>().Show();
			Player.RunUntil(() => Text("CollectKeyMain/Num") == "3");
			long gold = Me.Info.NGold;
			Click("CollectKeyMain/Main/AwardList/#0/Btn_Get");
			Player.RunUntil(() => ActivityInfoComponent.Instance.CollectKeyInfo.States[0] == ECollectKeyState.HaveGet);
			Assert.Equal(gold + LobbyRules.Rows<CollectKeysConfig>()[0].Gold, Me.Info.NGold);
			Click("CollectKeyMain/Main/AwardList/#0/Btn_Get");
			Click("CollectKeyMain/Main/AwardList/#1/Btn_Get");
			Player.RunUntil(() => Tipped(TreasureLanguageId.FailCondition));
			Assert.Equal(gold + LobbyRules.Rows<CollectKeysConfig>()[0].Gold, Me.Info.NGold);
			FUIHelper.CloseAllWindows();

			// No bet for the idle time: taken out to the room, which says why.
			server.Settings.IdleSeconds = 1;
			server.Settings.KickSeconds = 1;
			Player.RunUntil(() => Scene == SceneType.Room && Text("Dialog/content") == "You were idle for too long", 15000);
			Assert.Equal(0, Me.TableId);
			FUIHelper.CloseAllWindows();
		}

		[Fact]
		public void TheDailyFreeGoldIsTakenABoughtGiftBagIsNotSoldAgainAndGoldenWealthsGoWantsLevelFourteen()
		{
			LogIn();
			Click("LobbyTop/Btn_MonthlyCard");
			Player.RunUntil(() => Find("MonthlyCard/Btn_FreeGold") != null);
			long gold = UserInfoComponent.Instance.UserInfo.NGold;
			Click("MonthlyCard/Btn_FreeGold");
			Player.RunUntil(() => Find("MonthlyCard/Btn_FreeGold") == null);
			// The lobby's gold rises by the free gold the button shows.
			Player.RunUntil(() => UserInfoComponent.Instance.UserInfo.NGold == gold + LobbyHelper.FreeGoldCount);
			Assert.DoesNotContain((int) EDailyAward_Type.MonthlyCard, DailyAwardTipHelper.DailyAwardTip_List);
			FUIHelper.CloseAllWindows();

			// A gift bag the account bought is not offered again.
			string firstCharge = LobbyRules.Row<GiftBagConfig>((int) EGiftBagType.FirstCharge).Point;
			Me.Bought.Add(firstCharge);
			GiftBagHelper.BuyGiftBag(firstCharge).Coroutine();
			Player.RunUntil(() => Tipped(TipLanguageId.haveBuy));
			Me.Bought.Clear();
			FUIHelper.CloseAllWindows();

			// Golden wealth's Go: locked below level 14, then a seat in its game's VIP room.
			FUIActivityComponent activity = ETHotfix.Game.Scene.GetComponent<FUIActivityComponent>();
			activity.Show();
			Me.Info.Exp = LobbyRules.Row<PlayerLevelConfig>(13).exp;
			Click("Activity/GoldenWealth_Component/Btn_Go");
			Player.RunUntil(() => Tipped(TipLanguageId.Lv14UnLockGame));
			Me.Info.Exp = LobbyRules.Row<PlayerLevelConfig>(14).exp;
			Click("Activity/GoldenWealth_Component/Btn_Go");
			Player.RunUntil(() => Scene == "Fish_BNCF_Game" && ETHotfix.Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished, 30000);
			Assert.Equal((int) EServerMapId.Fish_BNCF_Room_2, Me.RoomId);
			Assert.Equal((Me.TableId % 10000).ToString(), ETHotfix.Game.Scene.GetComponent<RoomTableComponent>().CurrentTableName);
		}
	}
}
