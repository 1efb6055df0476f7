using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using ETHotfix;
using ETModel;
using FairyGUI;
using Server;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Chat, friends, gifting and the gift password (jobs 26 to 29): the program logged in to the
	/// server stand-in in this process, and a second player, Other, on a plain connection of its own.
	/// </summary>
	public class SocialTests
	{
		/// <summary>
		/// LogIn compares this account's server-side id with the program's current player id to
		/// decide whether to log in again.
		/// </summary>
		private const string Account = "62-81239001";

		/// <summary>
		/// Static, so one server lives for the whole class; the first LogIn sets it and Server
		/// exposes it.
		/// </summary>
		private static GameServer server;
		/// <summary>
		/// Created in the same step as server, so Other is always logged in to the server the
		/// program uses.
		/// </summary>
		private static Other other;

		/// <summary>
		/// UserInfo is read without a null check, so this needs a logged-in program.
		/// </summary>
		private static long Me => UserInfoComponent.Instance.UserInfo.NPlayerId;

		/// <summary>The server the program is logged in to (the lobby's tests share it).</summary>
		internal static GameServer Server => server;

		/// <summary>The program in the lobby, logged in to this server as a phone account; Other logged in too.</summary>
		internal static void LogIn()
		{
			Player.Start();
			// Only the first call creates the server and Other; every later call reuses both.
			if (server == null)
			{
				server = Player.NewServer();
				other = new Other(server, "other");
			}
			long id = server.AccountIdOf(Account);
			// A new login is needed when any of three things holds: the scene is not the lobby,
			// another player is logged in, or the server's gate session for this account is gone
			// (as after the Player.LogOut in the login red-dot test).
			if (ETHotfix.Game.Scene.GetComponent<GameSceneComponent>()?.CurrentGameScene != SceneType.Lobby || UserInfoComponent.Instance.UserInfo?.NPlayerId != id
					|| server.GateSessionOf(id)?.Connected != true)
			{
				// LogOut runs only after the program has reached the login or the lobby screen.
				Player.RunUntil(() => ETHotfix.Game.Scene.GetComponent<GameSceneComponent>()?.CurrentGameScene == SceneType.Login
						|| ETHotfix.Game.Scene.GetComponent<GameSceneComponent>()?.CurrentGameScene == SceneType.Lobby, 30000);
				Player.LogOut();
				ETHotfix.WebConfigComponent.Instance.WebConfig.Address = server.RealmAddress;
				RealmSessionComponent.Instance.DisposeSession();
				// The login is started as a coroutine and not awaited; the wait below is what
				// shows it has finished.
				LoginHelper.OnLoginAsync(new LoginSaveInfo { account = Account, pwd = "password1", loginSdkType = (int)ELoginServiceType.Phone }).Coroutine();
			}
			// The lobby's lists fetched and its entry ended: its award notices up, then its popups shown (closed as the player would).
			Player.RunUntil(() => UserInfoComponent.Instance.UserInfo?.NPlayerId == id && UserInfoComponent.Instance.EnterLobbyQuery != null
					&& ChatHelper.PublicChatList != null && Friend_Helper.Friend_List != null && Friend_Helper.BlackPlayer_List != null
					&& ETHotfix.Game.Scene.GetComponent<FUIAwardNoticeComponent>() != null, 60000);
			// The windows opened on entering the lobby are closed so no test starts with one on
			// top.
			FUIHelper.CloseAllWindows();
		}

		/// <summary>
		/// Looked up on the server at each read and passed to the helpers that act on a player
		/// (block, friend, gift).
		/// </summary>
		private static M_Role_Base_Info OtherInfo => server.RoleOf(server.SocialOf(other.Id));

		/// <summary>The texts of the tips shown now.</summary>
		private static List<string> Tips()
		{
			// Searches every top-level component's tree for the first one named "Tip"; when there
			// is none, the result is empty, so WaitTip keeps polling instead of failing.
			GComponent tip = GRoot.inst.GetChildren().OfType<GComponent>().SelectMany(Descendants).OfType<GComponent>().FirstOrDefault(c => c.name == "Tip");
			// Several tips may be up at once, so the texts of all "content" objects are returned.
			return tip == null ? new List<string>() : Descendants(tip).Where(o => o.name == "content").Select(o => o.text).ToList();
		}

		/// <summary>
		/// Depth-first walk that yields the component itself and then each child, recursing into
		/// child components. Nothing is filtered by visibility, so hidden objects are returned too.
		/// </summary>
		private static IEnumerable<GObject> Descendants(GComponent com)
		{
			yield return com;
			foreach (GObject child in com.GetChildren())
			{
				if (child is GComponent c)
				{
					foreach (GObject o in Descendants(c))
					{
						yield return o;
					}
				}
				else
				{
					yield return child;
				}
			}
		}

		private static void WaitTip(string text)
		{
			// No timeout is given here, so the wait takes whatever RunUntil uses by default.
			Player.RunUntil(() => Tips().Contains(text));
		}

		[Fact]
		public void AWorldChatMessageComesBackAsThePushAndARedPacketOpensForAShare()
		{
			LogIn();
			FUIChatComponent chat = ETHotfix.Game.Scene.GetComponent<FUIChatComponent>();
			// The chat is shown on the world tab so the world list fills when the message comes
			// back.
			chat.Show();
			chat.OnClickWordChatButton();
			ChatHelper.RequestSendMsgAsync("hello world").Coroutine();
			// The sent text shows up in the list only once the server has pushed it back.
			Player.RunUntil(() => ChatHelper.PublicChatList.Any(m => m.chatMessage.ChatMessage.Content == "hello world"));
			Assert.Equal(Me, ChatHelper.PublicChatList.Last().chatMessage.ChatMessage.ChatUserInfo.Id);
			// Every message in the data list has a row in the shown list.
			Assert.Equal(ChatHelper.PublicChatList.Count, WorldList().numItems);

			// Call waits for Other's own response, so the packet exists on the server before the
			// program waits for its push.
			other.Call<CHAT2C_RedPacket_Send>(new C2CHAT_RedPacket_Send { Description = "luck", Count = 2, Gold = 1000 });
			Player.RunUntil(() => ChatHelper.PublicChatList.LastOrDefault()?.chatMessage.RedPacket != null);
			ChatMessage_Public packet = ChatHelper.PublicChatList.Last();
			// A packet the player has not opened yet is NoGet.
			Assert.Equal(ERedPackerState.NoGet, packet.RedPackerState);

			ChatHelper.RequestOpenRedPacker(packet.chatMessage.RedPacket.Id).Coroutine();
			Player.RunUntil(() => packet.RedPackerState == ERedPackerState.HaveGet);
			FUIRedPackerComponent window = ETHotfix.Game.Scene.GetComponent<FUIRedPackerComponent>();
			Assert.True(window.Window.IsShowing);
			Assert.Equal(Me, window.Info.Infos.Single().Info.Id);
			// The player's share and the remainder add up to the 1000 sent, e.g. a 400 share
			// leaves 600.
			Assert.Equal(1000, window.Info.Infos.Single().RedPacketGold + window.Info.RemainingGold);
			// Not all shares are taken: no luckiest receiver yet.
			Assert.Equal(0, window.KingId);
			// Both windows are hidden so later tests start with them closed.
			window.Hide();
			chat.Hide();
		}

		private static GList WorldList()
		{
			// First throws if no "Chat" component exists, so the chat must have been shown.
			GComponent chat = Descendants(GRoot.inst).OfType<GComponent>().First(c => c.name == "Chat");
			return Descendants(chat).OfType<GList>().First(l => l.name == "ChatList");
		}

		[Fact]
		public void WithTheChatClosedTheWorldListKeepsTheNewestMessagesAndABlockedSendersAreNotHeard()
		{
			LogIn();
			// Five more lines than the cap are sent, so the oldest ones must be dropped.
			for (int i = 0; i < ChatHelper.MaxChatMsgCount + 5; ++i)
			{
				other.Call<CHAT2C_ChatMessage_Response>(new C2CHAT_ChatMessage { Content = $"line {i}" });
			}
			// Indices start at 0, so the last of MaxChatMsgCount + 5 lines is numbered
			// MaxChatMsgCount + 4.
			string last = $"line {ChatHelper.MaxChatMsgCount + 4}";
			Player.RunUntil(() => ChatHelper.PublicChatList.LastOrDefault()?.chatMessage.ChatMessage.Content == last);
			Assert.Equal(ChatHelper.MaxChatMsgCount, ChatHelper.PublicChatList.Count);
			Assert.Equal("line 5", ChatHelper.PublicChatList[0].chatMessage.ChatMessage.Content);

			Friend_Helper.RequestAddBlackListAsync(OtherInfo).Coroutine();
			// The success tip confirms the block is in place before Other speaks.
			WaitTip(TipLanguageId.AddBlackSuccess);
			other.Call<CHAT2C_ChatMessage_Response>(new C2CHAT_ChatMessage { Content = "not heard" });
			// The player's own message is a marker: once it is last in the list, the blocked line
			// would have arrived before it.
			ChatHelper.RequestSendMsgAsync("heard").Coroutine();
			Player.RunUntil(() => ChatHelper.PublicChatList.LastOrDefault()?.chatMessage.ChatMessage.Content == "heard");
			Assert.DoesNotContain(ChatHelper.PublicChatList, m => m.chatMessage.ChatMessage.Content == "not heard");

			Friend_Helper.RequestRemoveBlackList(OtherInfo);
			// Checked right after the call, with no wait, so the local block list must be updated
			// at once.
			Assert.DoesNotContain(Friend_Helper.BlackPlayer_List, p => p.Id == other.Id);
		}

		[Fact]
		public void APlayerBlockedFromItsProfileShowsBlockedThereAndUnblockedAgain()
		{
			LogIn();
			OtherPlayerHelper.RequestPlayerInfoAsync(other.Id).Coroutine();
			GComponent profile = null;
			// profile is set inside the condition; only a visible "OtherPlayer" component counts.
			Player.RunUntil(() => (profile = GRoot.inst.GetChildren().OfType<GComponent>().SelectMany(Descendants).OfType<GComponent>()
					.FirstOrDefault(c => c.name == "OtherPlayer" && c.internalVisible)) != null);
			Controller black = profile.GetController("BlackControl");
			// As this test uses it, index 0 shows not blocked and index 1 shows blocked.
			Assert.Equal(0, black.selectedIndex);

			Descendants(profile).First(o => o.name == "Btn_Black").onClick.Call();
			// Btn_Black opens a confirmation dialog; Last takes the newest "Dialog" in the tree,
			// and its quickPlayButton confirms.
			GComponent dialog = GRoot.inst.GetChildren().OfType<GComponent>().SelectMany(Descendants).OfType<GComponent>().Last(c => c.name == "Dialog");
			Descendants(dialog).First(o => o.name == "quickPlayButton").onClick.Call();
			Player.RunUntil(() => Friend_Helper.BlackPlayer_List.Any(p => p.Id == other.Id));
			Assert.Equal(1, black.selectedIndex);

			Friend_Helper.RequestRemoveBlackList(OtherInfo);
			// Unblocking resets the profile's controller with no wait.
			Assert.Equal(0, black.selectedIndex);
			FUIHelper.CloseAllWindows();
		}

		[Fact]
		public void PrivateMessagesJoinTheConversationNewestFiftyAndAreAcknowledged()
		{
			LogIn();
			// Send, not Call: no reply is awaited, so all 52 go out back to back.
			for (int i = 0; i < 52; ++i)
			{
				other.Send(new C2CHAT_PrivateChatMessage { AccountId = Me, Content = $"pm {i}" });
			}
			Player.RunUntil(() => ChatHelper.ChatRecords_Dic.TryGetValue(other.Id, out PlayerPrivateChat r) && r.Msgs.Last().ChatMessage.Content == "pm 51", 10000);
			PlayerPrivateChat record = ChatHelper.ChatRecords_Dic[other.Id];
			// Only the newest 50 are kept: of 52, "pm 0" and "pm 1" are dropped and "pm 2" comes
			// first.
			Assert.Equal(50, record.Msgs.Count);
			Assert.Equal("pm 2", record.Msgs[0].ChatMessage.Content);
			// Each message's time stamp is no later than the next one's.
			Assert.True(record.Msgs.Zip(record.Msgs.Skip(1), (x, y) => x.TimeStamp <= y.TimeStamp).All(b => b));
			Assert.True(record.IsHaveNoRead);
			Assert.True(ChatHelper.GetRedDotState());
			// The conversation is listed under friends or under private chats, depending on
			// whether Other is a friend at this point.
			Assert.Contains(other.Id, Friend_Helper.IsFriend(other.Id) ? ChatHelper.FriendChatPlayerId_List : ChatHelper.PrivateChatPlayerId_List);
			// Each was acknowledged by sender and time: none is handed out again.
			Player.RunUntil(() => server.SocialOf(Me).NotAcked.Count == 0);

			// Opening the conversation reads it.
			ETHotfix.Game.Scene.GetComponent<FUIChatComponent>().JumpView(OtherInfo);
			// JumpView opens the conversation, which clears its unread flag.
			Assert.False(ChatHelper.ChatRecords_Dic[other.Id].IsHaveNoRead);
			ETHotfix.Game.Scene.GetComponent<FUIChatComponent>().Hide();
		}

		[Fact]
		public void PrivateMessagesFoundAtLoginLightTheChatButtonsDotAndReadingThemClearsItOnClose()
		{
			LogIn();
			// Logging out first makes the message arrive while the player is away.
			Player.LogOut();
			// Me cannot be used here because the program is logged out, so the id comes from the
			// server.
			other.Send(new C2CHAT_PrivateChatMessage { AccountId = server.AccountIdOf(Account), Content = "while away" });
			// The server holds the message unacknowledged until the next login picks it up.
			Player.RunUntil(() => server.SocialOf(server.AccountIdOf(Account)).NotAcked.Count > 0);
			// LogIn logs in again because the gate session is no longer connected.
			LogIn();
			Player.RunUntil(() => server.SocialOf(Me).NotAcked.Count == 0);
			Assert.True(Player.Shown("MainChatCollect/redDot"));

			FUIChatComponent chat = ETHotfix.Game.Scene.GetComponent<FUIChatComponent>();
			// Opening the conversation and then closing the chat is what clears the dot.
			chat.JumpView(OtherInfo);
			chat.OnClickCloseButton();
			Assert.False(Player.Shown("MainChatCollect/redDot"));
		}

		[Fact]
		public void ATableChatMessageComesBackToTheRoomTab()
		{
			LogIn();
			// Entering a game room starts its chat list (GameEntityScene).
			ChatHelper.RoomChatList = new List<M_ChatMessage_TimeStamp>();
			FUIChatComponent chat = ETHotfix.Game.Scene.GetComponent<FUIChatComponent>();
			// The finally sets the room list back to null so later lobby tests do not find a room
			// chat list.
			try
			{
				ChatHelper.RequestSendTableChat(7, "at the table");
				// The message comes back from the server into the room list.
				Player.RunUntil(() => ChatHelper.RoomChatList.Count == 1);
				Assert.Equal(Me, ChatHelper.RoomChatList[0].ChatMessage.ChatUserInfo.Id);
				// The chat is closed: the room tab keeps the message unread.
				Assert.True(chat.roomChatComponent.isHaveNoRedMsg);
			}
			finally
			{
				ChatHelper.RoomChatList = null;
			}
		}

		[Fact]
		public void ARoomChatRowShowingAnotherMessageTakesTheHeightOfItsNewText()
		{
			LogIn();
			// In a game room (GameEntityScene starts its chat list, the scene shows the room tab), its chat open on the room tab.
			ChatHelper.RoomChatList = new List<M_ChatMessage_TimeStamp>();
			FUIChatComponent chat = ETHotfix.Game.Scene.GetComponent<FUIChatComponent>();
			// Init(true) sets up the chat as it is in a game room; the finally calls Init() to set
			// it back.
			chat.Init(true);
			try
			{
				chat.Show();
				chat.OnClickRoomChatButton();
				GComponent window = Descendants(GRoot.inst).OfType<GComponent>().First(c => c.name == "Chat");
				GList list = Descendants(window).OfType<GList>().First(l => l.name == "ChatRoomList");
				ChatHelper.RequestSendTableChat(7, "hi");
				// Waiting for the row means the list has built it before it is reused below.
				Player.RunUntil(() => list.numItems == 1);
				// The next room's chat: its first message, a long one, is shown in the same row.
				ChatHelper.RoomChatList = new List<M_ChatMessage_TimeStamp>();
				// Repeated six times so the text is far longer than the first message and the
				// bubble has to grow.
				string text = string.Concat(Enumerable.Repeat("a longer line of table talk ", 6));
				ChatHelper.RequestSendTableChat(7, text);
				// Row 0 of the list is the one that showed "hi" and must now show the long text.
				GComponent row = list.GetChildAt(0).asCom;
				GComponent bubble = row.GetChild("Item_RightChat").asCom;
				Player.RunUntil(() => ChatHelper.RoomChatList.Count == 1 && bubble.GetChild("ChatText").text == text);
				// The row takes the bubble's new height plus 18.
				Assert.Equal(bubble.height + 18, row.height);
			}
			finally
			{
				chat.Hide();
				chat.Init();
				ChatHelper.RoomChatList = null;
			}
		}

		[Fact]
		public void ARedPacketsStateIsTakenThenLeftThenGone()
		{
			LogIn();
			// No shares left and the player among the takers: HaveGet.
			M_RedPacket_Info info = new M_RedPacket_Info { RemainingCount = 0 };
			info.Infos.Add(new M_RedPacket_Role_Info { Info = new M_ChatUser_Info { Id = Me } });
			Assert.Equal(ERedPackerState.HaveGet, ChatHelper.GetRedPackerState(info));
			info.Infos.Clear();
			// No shares left and the player not among the takers: HaveGone.
			Assert.Equal(ERedPackerState.HaveGone, ChatHelper.GetRedPackerState(info));
			info.RemainingCount = 1;
			// Any share left counts as NoGet, and so does a null packet.
			Assert.Equal(ERedPackerState.NoGet, ChatHelper.GetRedPackerState(info));
			Assert.Equal(ERedPackerState.NoGet, ChatHelper.GetRedPackerState(null));
		}

		[Fact]
		public void AFriendRequestArrivesAndAcceptingMakesBothFriends()
		{
			LogIn();
			other.Call<MH2C_Apply_Add_Friend>(new C2MH_Apply_Add_Friend { AccountId = Me });
			// The apply list can be null before the first request arrives, hence the null check.
			Player.RunUntil(() => Friend_Helper.FriendApply_List != null && Friend_Helper.FriendApply_List.Any(p => p.Id == other.Id));

			ETHotfix.Game.Scene.GetComponent<FUIFriendComponent>().Show();
			// Operation 1 accepts the request here, as the friendship that follows shows.
			Friend_Helper.RequestOperationFriendApplyAsync(1, OtherInfo).Coroutine();
			Player.RunUntil(() => Friend_Helper.IsFriend(other.Id));
			Assert.DoesNotContain(Friend_Helper.FriendApply_List, p => p.Id == other.Id);
			Assert.Contains(other.Id, ChatHelper.FriendChatPlayerId_List);
			// Other is told with a friend list push about the player; its type is 1 on adding and
			// 2 on removal, as checked below.
			Assert.Equal(1, other.Read<MH2C_FriendList_Push>(p => p.Info.Id == Me).Type);

			// Searching with the id minus its first two characters still finds the friend, so a
			// partial id matches.
			Friend_Helper.QuickSearchPlayer(EFriendSelectPage.Friend, other.Id.ToString().Substring(2));
			Assert.Contains(Friend_Helper.Friend_SearchList, p => p.Id == other.Id);
			Friend_Helper.QuickSearchPlayer(EFriendSelectPage.Friend, "no such name");
			// A search with no match leaves the search list empty.
			Assert.Empty(Friend_Helper.Friend_SearchList);

			// Ending it: gone on both sides, and the other player is told.
			Friend_Helper.RequestRemoveFriend(OtherInfo);
			Assert.False(Friend_Helper.IsFriend(other.Id));
			Assert.Equal(2, other.Read<MH2C_FriendList_Push>(p => p.Info.Id == Me).Type);
			// The friendship is removed on the server too, from Other's side.
			Assert.DoesNotContain(Me, server.SocialOf(other.Id).Friends);
			ETHotfix.Game.Scene.GetComponent<FUIFriendComponent>().Hide();
		}

		[Fact]
		public void AFriendOrBlockedPlayerTakenAwayAfterASearchWithNoMatchLeavesNoRowBehind()
		{
			LogIn();
			other.Call<MH2C_Apply_Add_Friend>(new C2MH_Apply_Add_Friend { AccountId = Me });
			Player.RunUntil(() => Friend_Helper.FriendApply_List != null && Friend_Helper.FriendApply_List.Any(p => p.Id == other.Id));
			Friend_Helper.RequestOperationFriendApplyAsync(1, OtherInfo).Coroutine();
			Player.RunUntil(() => Friend_Helper.IsFriend(other.Id));
			FUIFriendComponent friends = ETHotfix.Game.Scene.GetComponent<FUIFriendComponent>();
			friends.Show();
			GComponent window = GRoot.inst.GetChildren().OfType<GComponent>().SelectMany(Descendants).OfType<GComponent>().First(c => c.name == "Friend");
			// Looks the object up again at each call, so it always sees the window's current
			// children.
			GObject Child(string name) => Descendants(window).First(o => o.name == name);

			// The search finds no one, so the full list stays; the friend ended then leaves it.
			Child("quickSearch_Input").text = "no such name";
			Child("Btn_QuickSearch").onClick.Call();
			WaitTip(TipLanguageId.SearchFriendNull);
			Friend_Helper.RequestRemoveFriend(OtherInfo);
			// The list shows all of Friend_List, which no longer has the removed friend, so no
			// stale row is left behind.
			Assert.Equal(Friend_Helper.Friend_List.Count, ((GList) Child("FriendList")).numItems);

			// The same on the block list.
			Friend_Helper.RequestAddBlackListAsync(OtherInfo).Coroutine();
			Player.RunUntil(() => Friend_Helper.BlackPlayer_List.Any(p => p.Id == other.Id));
			// Switches to the block list tab before searching there.
			Child("Btn_BlackList").onClick.Call();
			Child("quickSearch_Input").text = "no such name";
			Child("Btn_QuickSearch").onClick.Call();
			WaitTip(TipLanguageId.SearchBlackNull);
			Friend_Helper.RequestRemoveBlackList(OtherInfo);
			Assert.Equal(Friend_Helper.BlackPlayer_List.Count, ((GList) Child("BlackList")).numItems);
			friends.Hide();
		}

		[Fact]
		public void AcceptingTheRequestOfAPlayerWhoBlocksThePlayerOnlyTakesTheRequestAway()
		{
			LogIn();
			other.Call<MH2C_Apply_Add_Friend>(new C2MH_Apply_Add_Friend { AccountId = Me });
			Player.RunUntil(() => Friend_Helper.FriendApply_List != null && Friend_Helper.FriendApply_List.Any(p => p.Id == other.Id));
			// Other blocks the player after applying, so the request is still in the list when it
			// is accepted.
			other.Call<MH2C_Friend_Blacklist_Add>(new C2MH_Friend_Blacklist_Add { AccountId = Me });

			Friend_Helper.RequestOperationFriendApplyAsync(1, OtherInfo).Coroutine();
			WaitTip(TipLanguageId.InPlayerBlack);
			// The refused accept still removes the request.
			Assert.DoesNotContain(Friend_Helper.FriendApply_List, p => p.Id == other.Id);
			Assert.False(Friend_Helper.IsFriend(other.Id));

			// Blocked, the player is refused as a friend too.
			Friend_Helper.RequestApplyAddFriendAsync(other.Id).Coroutine();
			WaitTip(TipLanguageId.GetAddFriendTip(C2MH_Apply_Add_FriendHandler.Refused));
			// Sent without waiting for a reply, so Other's block is lifted and later tests are not
			// affected by it.
			other.Send(new C2MH_Friend_Blacklist_Remove { AccountId = Me });
		}

		[Fact]
		public void AGiftReachesTheReceiverWhoTakesIt()
		{
			LogIn();
			// The server's gold before the gift, read to measure what the gift takes.
			long gold = server.SocialOf(Me).Gold;
			GiveGiftHelper.RequestSendAsync(GiveGiftHelper.lowerGiveNum, OtherInfo, "").Coroutine();
			Player.RunUntil(() => server.SocialOf(Me).Gold != gold);
			// The giver pays the gift plus 5 percent, with integer division, e.g. a 10,000 gift
			// costs 10,500.
			Assert.Equal(gold - GiveGiftHelper.lowerGiveNum * 105 / 100, server.SocialOf(Me).Gold);
			// Gift ids grow, so the largest key is the gift just sent.
			long id = server.Gifts.Keys.Max();

			// Other's record push for this gift id carries the amount only, not the fee.
			Largess_Record record = other.Read<G2C_Largess_Received_Record>(r => r.Records[0].Id == id).Records.Single();
			Assert.Equal(GiveGiftHelper.lowerGiveNum, record.Count);
			// The giver's own copy of the message joins the conversation with the receiver.
			Player.RunUntil(() => ChatHelper.ChatRecords_Dic.ContainsKey(other.Id)
					&& ChatHelper.ChatRecords_Dic[other.Id].Msgs.Any(m => m.GiveGiftInfo?.Id == id));
			Assert.Equal(EGiveGiftState.NoOpen, ChatHelper.ChatRecords_Dic[other.Id].Msgs.Last().GiveGiftInfo.State);

			// Operation 2 takes the gift, and state 0 means it went through.
			G2C_Largess_Opt taken = other.Call<G2C_Largess_Opt>(new C2G_Largess_Opt { RecordId = id, Opt = 2 });
			Assert.Equal(0, taken.State);
			Assert.Equal(GiveGiftHelper.lowerGiveNum, taken.Rewards.Rewardss.Single().Rewards.Single().DiffValue);
			// Refusing a gift that was already taken answers with state 2.
			Assert.Equal(2, other.Call<G2C_Largess_Opt>(new C2G_Largess_Opt { RecordId = id, Opt = 1 }).State);
		}

		/// <summary>The gift row (its button) of that gold in the open conversation.</summary>
		private static GButton GiftRow(string button, long gold)
		{
			// Matches the button name and the gold shown in comma form; Last picks the newest such
			// row.
			return Descendants(GRoot.inst).OfType<GButton>().LastOrDefault(b => b.name == button && b.GetChild("money").text == GoldHelper.ToCommasNumber(gold));
		}

		[Fact]
		public void AGiftTakenShowsAsClaimedInTheReceiversAndTheGiversConversation()
		{
			LogIn();
			// The odd amount keeps this test's gift rows apart from other gifts of the smallest
			// amount.
			long gold = GiveGiftHelper.lowerGiveNum + 47;
			// The conversation starts empty, as deleted (the device keeps it from runs whose server gave the same gift ids).
			ChatHelper.ChatRecords_Dic.Remove(other.Id);
			ChatHelper.DeletePrivateChatPlayerIdPrefsData(other.Id);
			ETHotfix.Game.Scene.GetComponent<FUIChatComponent>().JumpView(OtherInfo);

			// Received: taken as the gift window takes it, the open conversation's row shows it claimed.
			Assert.Equal(0, other.Call<G2C_Largess_Send>(new C2G_Largess_Send { ReceivedId = (int)Me, Gold = gold, Password = "" }).State);
			long received = server.Gifts.Keys.Max();
			Player.RunUntil(() => GiftRow("Btn_GiveGiftLeftChat", gold) != null);
			// Taken the way the gift window takes it, with operation 2.
			GiveGiftHelper.RequestGetGiveOperateAsync(received, 2).Coroutine();
			Player.RunUntil(() => GiftRow("Btn_GiveGiftLeftChat", gold)?.GetController("state").selectedIndex == (int)EGiveGiftState.HaveGet);

			// Given and taken by Other: the giver's row learns it by asking once, then shows it claimed.
			GiveGiftHelper.RequestSendAsync(gold, OtherInfo, "").Coroutine();
			Player.RunUntil(() => GiftRow("Btn_GiveGiftRightChat", gold) != null);
			long given = server.Gifts.Keys.Max();
			Assert.Equal(0, other.Call<G2C_Largess_Opt>(new C2G_Largess_Opt { RecordId = given, Opt = 2 }).State);
			// Clicking the giver's row is what asks the server for the gift's state.
			GiftRow("Btn_GiveGiftRightChat", gold).onClick.Call();
			Player.RunUntil(() => GiftRow("Btn_GiveGiftRightChat", gold)?.GetController("state").selectedIndex == (int)EGiveGiftState.HaveGet);

			// Both are saved so in the conversation's record.
			PlayerPrivateChat saved = ETHotfix.Game.Scene.GetComponent<PlayerPrefsComponent>().Load<PlayerPrivateChat>("PrivateChatPlayer" + Me + other.Id, null);
			Assert.Equal(EGiveGiftState.HaveGet, saved.Msgs.Single(m => m.GiveGiftInfo?.Id == received).GiveGiftInfo.State);
			Assert.Equal(EGiveGiftState.HaveGet, saved.Msgs.Single(m => m.GiveGiftInfo?.Id == given).GiveGiftInfo.State);
			ETHotfix.Game.Scene.GetComponent<FUIChatComponent>().Hide();
		}

		/// <summary>Waits for the award window and taps it until it takes a tap, as the player does: the lobby's gold changes then.</summary>
		private static void TapAward(long gold)
		{
			// Waits until an "Award" object is visible before tapping it.
			Player.RunUntil(() => Descendants(GRoot.inst).Any(o => o.name == "Award" && o.visible));
			// Taps are repeated until the lobby's gold reaches the amount passed in.
			Player.PlayUntil(() => UserInfoComponent.Instance.UserInfo.NGold == gold, 10000, "Award/block");
		}

		[Fact]
		public void GoldSentAwayOrGivenBackReachesTheSendersLobbyAndWhatMayBeGiven()
		{
			LogIn();
			FUIGiveGiftComponent gifts = ETHotfix.Game.Scene.GetComponent<FUIGiveGiftComponent>();
			gifts.Show();
			// The lobby's gold (earlier tests' awards closed untapped left it behind the server's).
			long gold = UserInfoComponent.Instance.UserInfo.NGold;

			// A red packet of ten shares, as the chat's 5M button sends it, then a share of it.
			ChatHelper.RequestSendRedPacker(ChatLanguageId.RedPackerTip, OutPutRedPackerComponent.RedPackerCount, 5000000L).Coroutine();
			// gold is lowered first and the new value is passed, so the award must bring the lobby
			// down by the 5,000,000 sent.
			TapAward(gold -= 5000000L);
			Player.RunUntil(() => ChatHelper.PublicChatList.LastOrDefault()?.chatMessage.RedPacket?.Sender?.Id == Me);
			long before = server.SocialOf(Me).Gold;
			ChatHelper.RequestOpenRedPacker(ChatHelper.PublicChatList.Last().chatMessage.RedPacket.Id).Coroutine();
			Player.RunUntil(() => server.SocialOf(Me).Gold != before);
			// The share's size is not known in advance, so it is read as the change in the
			// server's gold.
			TapAward(gold += server.SocialOf(Me).Gold - before);
			ETHotfix.Game.Scene.GetComponent<FUIRedPackerComponent>().Hide();

			// A gift and its fee leave; what may still be given follows the gold.
			long canSend = gifts.GiveGiftComponent.CanSendGold;
			GiveGiftHelper.RequestSendAsync(GiveGiftHelper.lowerGiveNum, OtherInfo, "").Coroutine();
			// The lobby drops by the gift plus its 5 percent fee.
			TapAward(gold -= GiveGiftHelper.lowerGiveNum * 105 / 100);
			// The giveable amount goes down after the gift.
			Assert.True(gifts.GiveGiftComponent.CanSendGold < canSend);
			// Refused, it comes back.
			Assert.Equal(0, other.Call<G2C_Largess_Opt>(new C2G_Largess_Opt { RecordId = server.Gifts.Keys.Max(), Opt = 1 }).State);
			// Only the gift comes back, not the fee: a 10,000 gift that cost 10,500 returns
			// 10,000.
			TapAward(gold += GiveGiftHelper.lowerGiveNum);
			gifts.Hide();
		}

		[Fact]
		public void TheGoldThatMayBeGivenLeavesTheVipKeepAndTheFee()
		{
			LogIn();
			GiveGiftComponent give = ETHotfix.Game.Scene.GetComponent<FUIGiveGiftComponent>().GiveGiftComponent;
			UserInfo user = UserInfoComponent.Instance.UserInfo;
			long saved = user.NGold;
			// The VIP level's keep is gold that can never be given.
			long keep = VIPHelper.GetVipConfig(VIPHelper.GetVipLv()).keepGoldLimit;
			try
			{
				// A charge of 50 per thousand, as the test's own arithmetic below uses it.
				UserInfoComponent.Instance.UserGiveGiftInfo.ServiceCharge = 50;
				user.NGold = keep + 2000000000L;
				give.RefreshInfo();
				// 2,000,000,000 above the keep, less 50 per thousand (100,000,000), leaves
				// 1,900,000,000.
				Assert.Equal(1900000000L, give.CanSendGold);

				// Less above the keep than the smallest gift and its fee: nothing.
				user.NGold = keep + GiveGiftHelper.lowerGiveNum + GiveGiftHelper.lowerGiveNum * 50 / 1000 - 1;
				give.RefreshInfo();
				Assert.Equal(0, give.CanSendGold);
				user.NGold = keep;
				give.RefreshInfo();
				// Exactly at the keep there is nothing to give.
				Assert.Equal(0, give.CanSendGold);
			}
			finally
			{
				// The local gold is restored and shown again, whatever the asserts did.
				user.NGold = saved;
				give.RefreshInfo();
			}
		}

		[Fact]
		public void TheKeypadAddsKeysUpToWhatMayBeGivenToday()
		{
			LogIn();
			FUIGiveGiftSureComponent sure = ETHotfix.Game.Scene.GetComponent<FUIGiveGiftSureComponent>();
			long saved = UserInfoComponent.Instance.UserGiveGiftInfo.RemainedGoldNum;
			try
			{
				// Today's remaining gift gold is set to 600M so two keys reach it exactly.
				UserInfoComponent.Instance.UserGiveGiftInfo.RemainedGoldNum = 600000000L;
				sure.ShowView(OtherInfo);
				GComponent window = Descendants(GRoot.inst).OfType<GComponent>().First(c => c.name == "GiveGiftSure");
				GObject Key(string name) => Descendants(window).First(o => o.name == name);
				Key("Btn_100M").onClick.Call();
				Key("Btn_500M").onClick.Call();
				// The keys add up: 100M + 500M = 600M.
				Assert.Equal("600M", Key("Gold").text);
				// One more key goes past today's gold: refused, the amount stays.
				Key("Btn_100M").onClick.Call();
				WaitTip(TipLanguageId.CanSendlimitNoEnough);
				Assert.Equal("600M", Key("Gold").text);
				Key("Btn_Delete").onClick.Call();
				// Delete clears the whole amount to an empty text, not just the last key.
				Assert.Equal("", Key("Gold").text);
			}
			finally
			{
				UserInfoComponent.Instance.UserGiveGiftInfo.RemainedGoldNum = saved;
				sure.Hide();
			}
		}

		[Fact]
		public void TheGiftPasswordIsAskedForEveryGiftOrOnceALogin()
		{
			LogIn();
			// The first set succeeds and is confirmed by the password state.
			PayCodeHelper.RequestSetPayCodeAsync("123456").Coroutine();
			Player.RunUntil(() => UserInfoComponent.Instance.UserInfo.GiftPasswordState == (int)ETPayCodeState.SetPassWord);
			// A second set is refused with haveSetPayCode, so the code stays 123456 for the steps
			// below.
			PayCodeHelper.RequestSetPayCodeAsync("654321").Coroutine();
			WaitTip(TipLanguageId.haveSetPayCode);
			// Marks that no gift has been verified during this login.
			UserInfoComponent.Instance.WhetherFirstVerify = false;

			FUIGiveGiftSecondSureComponent second = ETHotfix.Game.Scene.GetComponent<FUIGiveGiftSecondSureComponent>();
			// Shows the confirm window again each time and returns its State controller as it is
			// now.
			Controller State()
			{
				second.ShowView(OtherInfo, GiveGiftHelper.lowerGiveNum);
				return Descendants(GRoot.inst).OfType<GComponent>().First(c => c.name == "GiveGiftSecondSure").GetController("State");
			}
			// Index 1: the password is asked.
			Assert.Equal(1, State().selectedIndex);
			GiveGiftHelper.RequestSendAsync(GiveGiftHelper.lowerGiveNum, OtherInfo, "000000").Coroutine();
			// A wrong code is refused with a tip.
			WaitTip(TipLanguageId.payCodeWrong);

			// Once a login: until a gift gives the password it is asked; after, not.
			PayCodeHelper.RequestChangVerifyStateAsync(ERequestChangeType.OpenOnceVerify, "123456").Coroutine();
			Player.RunUntil(() => UserInfoComponent.Instance.UserInfo.GiftOpenFirstLoginVerify == (int)EPayCodeVerifyState.OpenOnceVerify);
			Assert.Equal(1, State().selectedIndex);
			int gifts = server.Gifts.Count;
			// A gift with the right code marks this login as verified.
			GiveGiftHelper.RequestSendAsync(GiveGiftHelper.lowerGiveNum, OtherInfo, "123456").Coroutine();
			Player.RunUntil(() => UserInfoComponent.Instance.WhetherFirstVerify);
			// Index 2: after a verified gift, the password is no longer asked during this login.
			Assert.Equal(2, State().selectedIndex);
			GiveGiftHelper.RequestSendAsync(GiveGiftHelper.lowerGiveNum, OtherInfo, "").Coroutine();
			// Both gifts reach the server, the second with an empty password.
			Player.RunUntil(() => server.Gifts.Count == gifts + 2);
			second.Hide();

			// The toggle on the pay code page asks for the other state.
			PayCodeHelper.RequestChangVerifyStateAsync(ERequestChangeType.ClosePassWord, "123456").Coroutine();
			// Closing the password leaves no code set, so later tests start without one.
			Player.RunUntil(() => UserInfoComponent.Instance.UserInfo.GiftPasswordState == (int)EPayCodeState.NoHave);
		}

		[Fact]
		public void ThePayCodeWindowsCheckTheCodeBeforeAsking()
		{
			LogIn();
			FUISetPayCodeComponent set = ETHotfix.Game.Scene.GetComponent<FUISetPayCodeComponent>();
			set.Show();
			GComponent window = Descendants(GRoot.inst).OfType<GComponent>().First(c => c.name == "SetPayCode");
			// Fills both fields, presses the button and waits for the given tip.
			void Try(string first, string again, string tip)
			{
				Descendants(window).First(o => o.name == "inputPassWordText").text = first;
				Descendants(window).First(o => o.name == "surePassWordText").text = again;
				set.OnOneButtonClick();
				WaitTip(tip);
			}
			Try("", "123456", TipLanguageId.PasswordFormatWrong);
			Try("123456", "123457", TipLanguageId.TwoPasswordNoEqual);
			Try("12345a", "12345a", TipLanguageId.GiveGiftPwdFormatWrong);
			set.Hide();
			// None of the three tries reached the server, which still has no password.
			Assert.Null(server.SocialOf(Me).GiftPassword);
		}

		[Fact]
		public void ThePasswordComesBackByTwoSecurityAnswers()
		{
			LogIn();
			// The answers are set only once; after that the server keeps them for the rest of the
			// run.
			if (!UserInfoComponent.Instance.UserInfo.IsAccountVerifyInfoSet)
			{
				// In the questions window, as the player sets them: each question picked from the list is the one asked.
				ETHotfix.Game.Scene.GetComponent<FUIQuestionSetComponent>().Show();
				string[] answers = { "tom", "rice", "dad" };
				// For each slot 1 to 3, the question picked from the list has the same number, and
				// its answer is typed in.
				for (int slot = 1; slot <= 3; slot++)
				{
					Launcher.Terminal.Run($"click QuestionSet/Question_{slot}/Btn_OpenQuestion");
					Launcher.Terminal.Run($"click QuestionSet/Question_List/{slot}");
					Launcher.Terminal.Run($"text QuestionSet/Answer_{slot}/setText {answers[slot - 1]}");
				}
				Launcher.Terminal.Run("click QuestionSet/Btn_Sure");
				Player.RunUntil(() => UserInfoComponent.Instance.UserInfo.IsAccountVerifyInfoSet);
				FUIHelper.CloseAllWindows();
			}
			PayCodeHelper.RequestSetPayCodeAsync("111111").Coroutine();
			Player.RunUntil(() => server.SocialOf(Me).GiftPassword == "111111");

			// Only the second answer is wrong ("bread" for "rice"), and that alone refuses the
			// change.
			PayCodeHelper.RequestChangePayCodeByQuestionAsync("222222", new AccountVerinfyInfo { Type_1 = 1, Info_1 = "tom", Type_2 = 2, Info_2 = "bread" }).Coroutine();
			Player.RunUntil(() => Descendants(GRoot.inst).Any(o => o.name == "content" && o.text == TipLanguageId.QuestionWrong));
			// The refused change leaves the old password on the server.
			Assert.Equal("111111", server.SocialOf(Me).GiftPassword);
			PayCodeHelper.RequestChangePayCodeByQuestionAsync("222222", new AccountVerinfyInfo { Type_1 = 1, Info_1 = "tom", Type_2 = 2, Info_2 = "rice" }).Coroutine();
			WaitTip(TipLanguageId.changePayCodeSuccess);
			Assert.Equal("222222", server.SocialOf(Me).GiftPassword);

			PayCodeHelper.RequestChangVerifyStateAsync(ERequestChangeType.ClosePassWord, "222222").Coroutine();
			// Closing with the current code removes the password on the server.
			Player.RunUntil(() => server.SocialOf(Me).GiftPassword == null);
		}

		private static IResponse Wait(ETTask<IResponse> call)
		{
			// Waits until the task completes, then returns its result.
			Player.RunUntil(() => call.IsCompleted);
			return call.GetResult();
		}

		/// <summary>Another player: logged in on a connection of its own, read and written here, not by the program.</summary>
		private sealed class Other
		{
			private readonly GameServer server;
			private readonly NetworkStream stream;
			/// <summary>
			/// Raised before each call, so the first request sent has RPC id 1.
			/// </summary>
			private int rpcId;

			public long Id { get; }

			/// <summary>
			/// Logs in to the realm on a connection that lives only for that reply, then to the
			/// gate with the key it gave.
			/// </summary>
			public Other(GameServer server, string account)
			{
				this.server = server;
				R2C_Login login;
				using (TcpClient realm = new TcpClient("127.0.0.1", server.RealmPort))
				{
					login = this.Call<R2C_Login>(realm.GetStream(), new C2R_Login { LoginInfo = new M_Login_Info { Account = account, Password = "x" } });
				}
				// The gate connection stays open for Other's lifetime; all later reads and writes
				// use its stream.
				TcpClient gate = new TcpClient("127.0.0.1", server.GatePort);
				this.stream = gate.GetStream();
				this.Call<G2C_LoginGate>(this.stream, new C2G_LoginGate { Key = login.Key, AccountId = login.AccountId });
				// The id is the account id from the realm's reply.
				this.Id = login.AccountId;
			}

			public T Call<T>(IRequest request) where T : class, IResponse
			{
				return this.Call<T>(this.stream, request);
			}

			private T Call<T>(NetworkStream to, IRequest request) where T : class, IResponse
			{
				// Every request gets a new RPC id before it is sent.
				request.RpcId = ++this.rpcId;
				this.Send(to, request);
				// Reads with no filter: the first message of the response type is returned and
				// anything before it is passed over.
				return this.Read<T>(to);
			}

			public void Send(ETHotfix.IMessage message)
			{
				this.Send(this.stream, message);
			}

			private void Send(NetworkStream to, ETHotfix.IMessage message)
			{
				// The packet is the message's opcode on the server followed by its protobuf bytes.
				byte[] packet = Packet.Make(this.server.OpcodeOf(message.GetType()), ProtobufHelper.ToBytes(message));
				to.Write(packet, 0, packet.Length);
			}

			/// <summary>The next message of the type that comes and the test takes (others are passed over).</summary>
			public T Read<T>(Func<T, bool> take) where T : class
			{
				return this.Read(this.stream, take);
			}

			private T Read<T>(NetworkStream from, Func<T, bool> take = null) where T : class
			{
				while (true)
				{
					// The read runs as a task so that it can be given a time limit.
					System.Threading.Tasks.Task<byte[]> read = System.Threading.Tasks.Task.Run(() => Packet.ReadAsync(from));
					// Fails the test when nothing arrives within 5 seconds.
					Assert.True(read.Wait(5000), $"no {typeof(T).Name} came");
					byte[] packet = read.Result;
					// Packets of other types are dropped, and so are packets of the right type
					// that take refuses.
					if (Packet.Opcode(packet) == this.server.OpcodeOf(typeof(T)))
					{
						// The body starts right after the opcode bytes and runs to the end of the
						// packet.
						T message = (T)ProtobufHelper.FromBytes(Activator.CreateInstance(typeof(T)), packet, Packet.OpcodeLength, packet.Length - Packet.OpcodeLength);
						if (take == null || take(message))
						{
							return message;
						}
					}
				}
			}
		}
	}
}
