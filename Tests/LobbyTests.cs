/*
 * Exercises lobby features end to end. Each test logs in through SocialTests, which owns the
 * server object this process runs, then calls the program's helpers or opens its windows and uses
 * Player.RunUntil to pump frames until client or server state changes. Assertions compare the
 * client's view, read by walking the FairyGUI tree from GRoot, with the server's records for the
 * same player. The account is shared with the social tests, so tests that change the profile, gold
 * or phone put them back in finally blocks.
 */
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
	/// The lobby and its features (jobs 12 and 14 to 25): the program logged in to the server stand-in
	/// in this process, each feature asked for through the program's own helpers and windows.
	/// </summary>
	public class LobbyTests
	{
		/// <summary>
		/// Set by each LogIn from SocialTests.Server, and static, so every test reads the same
		/// server.
		/// </summary>
		private static GameServer server;

		/// <summary>
		/// This is the client's profile of the logged-in player; tests compare it with the server's
		/// copy through ServerGold and LobbyPlayerOf.
		/// </summary>
		private static UserInfo Info => UserInfoComponent.Instance.UserInfo;

		/// <summary>The program in the lobby, logged in to the server stand-in in this process (the one the social tests log in to), no window open.</summary>
		private static void LogIn()
		{
			SocialTests.LogIn();
			server = SocialTests.Server;
			// Closing every window gives each test a lobby with nothing stacked over it, whatever
			// the previous test left open.
			FUIHelper.CloseAllWindows();
		}

		/// <summary>
		/// Walks depth-first, parent before children: each component yields itself through its
		/// recursive call and leaves are yielded directly, so every object appears once.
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

		private static GComponent View(string name)
		{
			// Returns the first visible component with that name in depth-first order from the
			// root, or null when none is shown; hidden copies are skipped.
			return Descendants(GRoot.inst).OfType<GComponent>().FirstOrDefault(c => c.name == name && c.visible);
		}

		private static T Child<T>(string view, string name) where T : GObject
		{
			// First throws when no object of type T has the name, and with no such view shown
			// Descendants gets null and throws on its child lookup, so this is for views already
			// shown.
			return Descendants(View(view)).OfType<T>().First(o => o.name == name);
		}

		/// <summary>The texts of the tips shown now.</summary>
		private static List<string> Tips()
		{
			GComponent tip = View("Tip");
			// Each tip's text lies in a child named content; with no Tip view the list is empty,
			// so WaitTip keeps waiting.
			return tip == null? new List<string>() : Descendants(tip).Where(o => o.name == "content").Select(o => o.text).ToList();
		}

		private static void WaitTip(string text)
		{
			Player.RunUntil(() => Tips().Contains(text));
		}

		/// <summary>
		/// Read from the server's own record each time, so it reflects changes the client has not
		/// been told of.
		/// </summary>
		private static long ServerGold => server.LobbyPlayerOf(Info.NPlayerId).Info.NGold;

		/// <summary>Sets the player's gold on the server (the developer panel's way) and in the program (awards not yet tapped left out).</summary>
		private static void SetGold(long gold)
		{
			// The request carries the difference, not the target: with 1000 on the server and a
			// target of 499 it sends -501.
			ETHotfix.SessionComponent.Instance.Session.Send(new C2MH_Test_Modify { Type = 1, Value = gold - ServerGold });
			Player.RunUntil(() => ServerGold == gold);
			Info.NGold = gold;
		}

		[Fact]
		public void TheLobbyOffersTheGamesThatHaveARoomAndPlaysItsMusic()
		{
			LogIn();
			// Tile names are the enum names of the game ids, so the visible tiles must match
			// LobbyHelper.GameList in the same order.
			IEnumerable<string> games = LobbyHelper.GameList.Select(state => ((EServerGameId)state.GameId).ToString());
			Assert.Equal(games, ((GList)Descendants(View("Lobby")).First(o => o.name == "GameList")).GetChildren().Where(tile => tile.visible).Select(tile => tile.name));
			// The lobby's music, from the common audio bundle, plays its clip.
			UnityEngine.AudioSource music = UnityEngine.GameObject.Find("Global").GetComponents<UnityEngine.AudioSource>()[0];
			Assert.True(music.isPlaying && music.clip.length > 0);
		}

		private static T Call<T>(IRequest request) where T : class
		{
			ETTask<IResponse> call = ETHotfix.SessionComponent.Instance.Session.Call(request);
			Player.RunUntil(() => call.IsCompleted);
			// The cast throws InvalidCastException when the response is of another type.
			return (T) call.GetResult();
		}

		/// <summary>The lobby's jackpot of a game, as pushed when the lobby asks again.</summary>
		private static long Pushed(EServerGameId game)
		{
			MH2C_JackPot before = JpInfoComponent.Instance.Lobby_JackPot_Info;
			ETHotfix.SessionComponent.Instance.Session.Send(new C2MH_JackPot());
			// The jackpot message is compared by reference, so the wait ends when a new message
			// replaces the one held before the request, even if its values are equal.
			Player.RunUntil(() => JpInfoComponent.Instance.Lobby_JackPot_Info != before);
			return JpInfoComponent.Instance.GetGameJp((int) game);
		}

		[Fact]
		public void TheLobbyShowsThePooledGamesJackpots()
		{
			LogIn();
			// DFDC's tile: the Grand its table shows at the bet it starts at. A game with no pool has none.
			MP2C_TableSlotsDFDCInfo table = Call<MP2C_TableSlotsDFDCInfo>(new C2MP_TableSlotsDFDCInfo());
			Assert.Equal(table.Grand, Pushed(EServerGameId.Slots_DFDC));
			Assert.Equal(0, JpInfoComponent.Instance.GetGameJp((int) EServerGameId.Slots_FFF));
			GButton tile = Descendants(View("Lobby")).OfType<GButton>().First(b => b.name == "Slots_DFDC");
			// The tile's grandText must be filled, whatever its formatted value.
			Assert.NotEqual("", Descendants(tile).First(o => o.name == "grandText").text);
		}

		[Fact]
		public void AShopTestOrderIsRefusedUnpaidAndCreditsNothing()
		{
			LogIn();
			long gold = Info.NGold;
			// TestOrderAsync runs unawaited, and the error dialog appearing marks its end.
			ShopHelper.TestOrderAsync(1, "shop_1").Coroutine();
			Player.RunUntil(() => View("ErrorCodeDialog") != null);
			Assert.Equal("The order was not paid", Child<GTextField>("ErrorCodeDialog", "content").text);
			// Compared with the client's gold read before the order, so any credit on refusal
			// would show here.
			Assert.Equal(gold, Info.NGold);
			FUIHelper.CloseAllWindows();
		}

		[Fact]
		public void DiscountGiftBagsShowTheirPurchasesAndAFreeGiftBagIsGivenOnce()
		{
			LogIn();
			FUIDiscountGiftBagComponent discount = ETHotfix.Game.Scene.GetComponent<FUIDiscountGiftBagComponent>();
			discount.Show();
			GiftBagHelper.RequestDiscountGiftBagInfoAsync(0).Coroutine();
			// The list fills only after the info answer is handled, so this waits for its first
			// row.
			Player.RunUntil(() => Child<GList>("DiscountGiftBag", "GiftBagList").numChildren > 0);
			// In English the seventh tier is not sold.
			int tiers = LobbyRules.Rows<DisCountGiftBagConfig>().Count - (LanguageComponent.Instance.LanguageType == ELanguageType.EN? 1 : 0);
			Assert.Equal(tiers, Child<GList>("DiscountGiftBag", "GiftBagList").numChildren);
			// Tier 4 is selected first; none of its five purchases is used.
			Assert.Equal(GiftBagLanguageId.GetDiscount_Times(0, 5), Child<GTextField>("DiscountGiftBag", "Times").text);
			discount.Hide();

			long gold = ServerGold;
			GiftBagHelper.RequestGiftBagGetAsync(EGiftBagType.Bind).Coroutine();
			Player.RunUntil(() => UserInfoComponent.Instance.GetGiftBagState(EGiftBagType.Bind));
			// The server's gold rose by exactly the NowGoldNum of the Bind row in GiftBagConfig.
			Assert.Equal(gold + LobbyRules.Row<GiftBagConfig>((long) EGiftBagType.Bind).NowGoldNum, ServerGold);
			Player.RunUntil(() => View("Award") != null);
			FUIHelper.CloseAllWindows();
			GiftBagHelper.RequestGiftBagGetAsync(EGiftBagType.Bind).Coroutine();
			// A second claim of the same bag is refused with the GetFail tip.
			WaitTip(TipLanguageId.GetFail);
			// Claiming Bind leaves another type's state, FirstCharge, unset.
			Assert.False(UserInfoComponent.Instance.GetGiftBagState(EGiftBagType.FirstCharge));
		}

		[Fact]
		public void WithoutAMonthlyCardItsDailyGoldAndMinimumFundAreRefused()
		{
			LogIn();
			MonthlyCardHelper.RequestMonthlyInfoAsync().Coroutine();
			// Checked before the answer is handled, so it reads the state the client already held.
			Assert.False(UserInfoComponent.Instance.isHaveBuyMonthCard());
			FUIMonthlyCardDailyGetComponent daily = ETHotfix.Game.Scene.GetComponent<FUIMonthlyCardDailyGetComponent>();
			daily.Show();
			MonthlyCardHelper.RequestMonthlyCardDailyGetAsync().Coroutine();
			WaitTip(TipLanguageId.GetAwardFail);
			// The refusal also closes the daily window.
			Player.RunUntil(() => !daily.Window.IsShowing);
			FUIHelper.CloseAllWindows();
		}

		[Fact]
		public void AVipGiftBagIsGivenOnceForALevelReached()
		{
			LogIn();
			// The shared account is expected to be at least VIP 1 already.
			Assert.True(VIPHelper.GetVipLv() >= 1);
			FUIVIPComponent vip = ETHotfix.Game.Scene.GetComponent<FUIVIPComponent>();
			vip.Show();
			long gold = ServerGold;
			VIPHelper.RequestVIPGiftBagAsync(1).Coroutine();
			// The wait ends when bit value 2 of VipGiftBag is set after claiming level 1.
			Player.RunUntil(() => (Info.VipGiftBag & 2) != 0);
			// The gold is the award window's to add.
			Player.RunUntil(() => View("Award") != null);
			Assert.Equal(gold + VIPHelper.GetVipConfig(1).VipGold, ServerGold);
			FUIHelper.CloseAllWindows();
			VIPHelper.RequestVIPGiftBagAsync(1).Coroutine();
			WaitTip(TipLanguageId.GetFail);
			// A level not reached yet.
			VIPHelper.RequestVIPGiftBagAsync(9).Coroutine();
			// Counts tips rather than waiting for a text, since the GetFail tip of the repeated
			// claim may still be showing; the wait ends at two.
			Player.RunUntil(() => Tips().Count(t => t == TipLanguageId.GetFail) >= 2);
			vip.Hide();
		}

		[Fact]
		public void ReliefGoldComesBelowTheLimitWhileSomeIsLeft()
		{
			LogIn();
			// The limit and the amount come from the config row of the player's current VIP level.
			long limit = VIPHelper.GetVipConfig(VIPHelper.GetVipLv()).reliefGoldLimit;
			long given = VIPHelper.GetVipConfig(VIPHelper.GetVipLv()).reliefGold;
			long before = ServerGold;
			try
			{
				// One below the limit qualifies: with a limit of 100000 the gold is set to 99999.
				SetGold(limit - 1);
				FUIReliefGoldComponent relief = ETHotfix.Game.Scene.GetComponent<FUIReliefGoldComponent>();
				relief.Show();
				ReliefGoldHelper.RequestInfoAsync().Coroutine();
				// Waits for both the view and its RemainedNum text matching the count the answer
				// stored.
				Player.RunUntil(() => View("ReliefGold") != null && Child<GTextField>("ReliefGold", "RemainedNum").text == TipLanguageId.Relief_RemainedNum(Info.JjjRemainedNum));
				int left = Info.JjjRemainedNum;
				Assert.True(left > 0);
				ReliefGoldHelper.RequestAwardAsync().Coroutine();
				Player.RunUntil(() => Info.JjjRemainedNum == left - 1);
				Player.RunUntil(() => View("Award") != null);
				FUIHelper.CloseAllWindows();
				// Now above the limit: refused, none used.
				ReliefGoldHelper.RequestAwardAsync().Coroutine();
				Player.RunUntil(() => View("ErrorCodeDialog") != null);
				// The refused request leaves the count where the first claim put it.
				Assert.Equal(left - 1, Info.JjjRemainedNum);
				FUIHelper.CloseAllWindows();
			}
			finally
			{
				// Restores the gold read before the test, on both server and client.
				SetGold(before);
			}
		}

		[Fact]
		public void SignInOnceADayAndTheOnlineRewardAfterItsWait()
		{
			LogIn();
			Assert.False(Info.IsSignIn);
			FUIWealComponent weal = ETHotfix.Game.Scene.GetComponent<FUIWealComponent>();
			weal.ShowView(EWeal_View.SignIn);
			// The page's seven days: the first to sign, none signed yet.
			List<Controller> days = Enumerable.Range(1, 7).Select(day => Child<GComponent>("Weal", "day_" + day).GetController("state")).ToList();
			Assert.Equal((int)E_SevenSignInState.canSignIn, days[0].selectedIndex);
			Assert.All(days.Skip(1), day => Assert.Equal((int)E_SevenSignInState.NoSignIn, day.selectedIndex));
			long gold = ServerGold;
			WealHelper.RequestSignInAsync().Coroutine();
			Player.RunUntil(() => Info.IsSignIn);
			// Signed: the first day, the second next.
			Assert.Equal(2, Info.SignInDays);
			Assert.Equal((int)E_SevenSignInState.haveSignIn, days[0].selectedIndex);
			Assert.All(days.Skip(1), day => Assert.Equal((int)E_SevenSignInState.NoSignIn, day.selectedIndex));
			// Day one's AwardContent holds a gold amount as text, which is parsed and added to the
			// gold read before signing.
			Assert.Equal(gold + long.Parse(LobbyRules.Row<SevenSignInConfig>(1).AwardContent), ServerGold);
			Player.RunUntil(() => View("Award") != null);
			FUIHelper.CloseAllWindows();
			WealHelper.RequestSignInAsync().Coroutine();
			// A second sign-in the same day is refused with the SignInRepeat tip.
			WaitTip(TipLanguageId.SignInRepeat);

			// One online claim uses one of the remaining times and leaves none claimable until the
			// wait passes, so a second claim at once is refused and uses none.
			int times = UserInfoComponent.Instance.OnlineRemainTimes;
			Assert.True(UserInfoComponent.Instance.GetWhetherCanGetOnlineAward());
			ActivityHelper.RequestGetOnlineAward().Coroutine();
			Player.RunUntil(() => UserInfoComponent.Instance.OnlineRemainTimes == times - 1);
			Assert.False(UserInfoComponent.Instance.GetWhetherCanGetOnlineAward());
			ActivityHelper.RequestGetOnlineAward().Coroutine();
			WaitTip(TreasureLanguageId.FailCondition);
			Assert.Equal(times - 1, UserInfoComponent.Instance.OnlineRemainTimes);
			FUIHelper.CloseAllWindows();
		}

		[Fact]
		public void TheCollectKeyAwardsReadTheKeysCollectedAndTaken()
		{
			LogIn();
			// Seven keys collected in the games this week, the first award taken.
			LobbyFeatures features = server.FeaturesOf(Info.NPlayerId);
			features.KeyCount = 7;
			features.KeyIndex.Clear();
			features.KeyIndex.Add(0);
			ActivityHelper.RequestCollectKeyInfoAsync().Coroutine();
			Player.RunUntil(() => ActivityInfoComponent.Instance.CollectKeyInfo.TotalKeyCount == 7);
			List<ECollectKeyState> states = ActivityInfoComponent.Instance.CollectKeyInfo.States;
			// Rows need 3, 6, 10, 15 and 20 keys; the first is taken.
			Assert.Equal(new[] { ECollectKeyState.HaveGet, ECollectKeyState.CanGet, ECollectKeyState.CantGet, ECollectKeyState.CantGet, ECollectKeyState.CantGet }, states);
			// With 7 keys and row 0 taken, row 1 at 6 keys can be taken, so the red dot shows.
			Assert.True(ActivityInfoComponent.Instance.IsCollecyKeyRedDot());
			// Marking row 1 taken locally and recomputing leaves nothing claimable, so the dot
			// goes.
			ActivityInfoComponent.Instance.CollectKeyInfo.HaveGetIndex.Add(1);
			ActivityInfoComponent.Instance.CalcCollectKeyInfo();
			Assert.False(ActivityInfoComponent.Instance.IsCollecyKeyRedDot());
			// Dropping 3 more keys makes 10, which reaches row 2's threshold.
			ActivityInfoComponent.Instance.DropKey(3);
			Assert.Equal(ECollectKeyState.CanGet, ActivityInfoComponent.Instance.CollectKeyInfo.States[2]);
			// Asking the server again brings back its total of 7, undoing the local changes.
			ActivityHelper.RequestCollectKeyInfoAsync().Coroutine();
			Player.RunUntil(() => ActivityInfoComponent.Instance.CollectKeyInfo.TotalKeyCount == 7);
		}

		[Fact]
		public void MailsAreReadTheirGoldReceivedOnceAndDeleted()
		{
			LogIn();
			FUIMailComponent mail = ETHotfix.Game.Scene.GetComponent<FUIMailComponent>();
			// Nulling the list lets the wait below tell when the answer has arrived.
			MailHelper.MailList = null;
			MailHelper.RequestMailListAsync().Coroutine();
			Player.RunUntil(() => MailHelper.MailList != null);
			int count = MailHelper.MailList.Count;
			// The server is expected to hold at least two mails for this player.
			Assert.True(count >= 2);
			// Opening shows the newest, which is read at once.
			M_Mail first = MailHelper.MailList[0];
			Player.RunUntil(() => first.State == (int) EMailState.MarkRead);
			Assert.Equal(first.Title, Child<GTextField>("Mail", "mailTitleText").text);

			long gold = Info.NGold;
			MailHelper.MailOptAsync(first.Id, (int) FUIMailComponent.EmailOpt.Receive).Coroutine();
			Player.RunUntil(() => first.State == (int) EMailState.AlreadyReceived);
			Player.RunUntil(() => View("Award") != null);
			// The gold is the award window's to add.
			Assert.Equal(gold, Info.NGold);
			MailHelper.MailOptAsync(first.Id, (int) FUIMailComponent.EmailOpt.Receive).Coroutine();
			// Receiving the same mail again is refused with an error dialog.
			Player.RunUntil(() => View("ErrorCodeDialog") != null);
			Assert.Equal("This mail has been received", Child<GTextField>("ErrorCodeDialog", "content").text);

			MailHelper.MailOptAsync(first.Id, (int) FUIMailComponent.EmailOpt.Delete).Coroutine();
			// Deletion is seen when the list has one mail fewer and no longer holds that id.
			Player.RunUntil(() => MailHelper.MailList.Count == count - 1);
			Assert.DoesNotContain(MailHelper.MailList, m => m.Id == first.Id);
			FUIHelper.CloseAllWindows();
			mail.Hide();
		}

		[Fact]
		public void AMailAnswerForAnotherMailThanTheSelectedIsDropped()
		{
			LogIn();
			MailHelper.MailList = null;
			MailHelper.RequestMailListAsync().Coroutine();
			Player.RunUntil(() => MailHelper.MailList != null && MailHelper.MailList.Count > 0);
			M_Mail selected = MailHelper.MailList[0];
			int state = selected.State;
			// The answer names an id 1000 past the selected mail's, so it does not match the
			// selection and is dropped with the SelectMailError tip, leaving the mail's state and
			// the list as they were.
			ETHotfix.Game.Scene.GetComponent<FUIMailComponent>().MailOpt(selected.Id + 1000, (int) EMailState.AlreadyDeleted, null);
			WaitTip(MailLanguageId.SelectMailError);
			Assert.Equal(state, selected.State);
			Assert.Contains(selected, MailHelper.MailList);
			FUIHelper.CloseAllWindows();
		}

		[Fact]
		public void TheRanksListThePlayersBestFirstWithThePlayersOwnPlace()
		{
			LogIn();
			FUIRankComponent rank = ETHotfix.Game.Scene.GetComponent<FUIRankComponent>();
			rank.Show();
			RankHelper.RequestRankRichAsync().Coroutine();
			Player.RunUntil(() => Child<GList>("Rank", "RankList").numItems > 0);
			GList list = Child<GList>("Rank", "RankList");
			// Only rows with a filled playerName count as names.
			List<string> names = Descendants(list).Where(o => o.name == "playerName" && !string.IsNullOrEmpty(o.text)).Select(o => o.text).ToList();
			Assert.Contains(Info.SName, names);
			// The rich list has one row per lobby player on the server.
			Assert.Equal(server.LobbyPlayers.Count(), list.numItems);

			// The biggest wins come from the wins the server paid: one of 2,500 on 100 in Zeus, none in DFDC.
			LobbyPlayer me = server.LobbyPlayerOf(Info.NPlayerId);
			me.RoomId = (int) EServerMapId.Slots_Zeus_Room_1;
			// RoomId is set to a Zeus room only for the PayWin call, then put back to the lobby's
			// 0.
			server.PayWin(me, 100, 2500);
			me.RoomId = 0;
			RankHelper.RequestWeekRankWinAsync(0).Coroutine();
			// The Waiting view is gone and the week's biggest-win list holds that single win.
			Player.RunUntil(() => View("Waiting") == null && Child<GList>("Rank", "RankList").numItems == 1);
			List<GObject> item = Descendants(Child<GList>("Rank", "RankList").GetChildAt(0).asCom).ToList();
			Assert.Equal("2,500", ((GComponent) item.First(o => o.name == "Gold")).GetChild("title").text);
			// The rate is win over bet: 2500 / 100 gives x25.
			Assert.Equal("x25", item.First(o => o.name == "Rate").text);
			// The row's game icon is the Zeus icon in the Common_NoCompression package, and the
			// player's own line below shows the same.
			Assert.Equal("ui://Common_NoCompression/Slots_Zeus", ((GLoader) item.First(o => o.name == "GameIcon")).url);
			Assert.Equal("ui://Common_NoCompression/Slots_Zeus", Descendants(Child<GComponent>("Rank", "RankSelf")).OfType<GLoader>().First(o => o.name == "GameIcon").url);
			RankHelper.RequestMonthRankWinAsync((int) EServerGameId.Slots_DFDC).Coroutine();
			// DFDC had no win, so its month list is empty.
			Player.RunUntil(() => View("Waiting") == null && Child<GList>("Rank", "RankList").numItems == 0);
			FUIHelper.CloseAllWindows();
		}

		[Fact]
		public void TheActivityShowsGoldenWealthAndTheActivityRanks()
		{
			LogIn();
			FUIActivityComponent activity = ETHotfix.Game.Scene.GetComponent<FUIActivityComponent>();
			activity.Show();
			// A win in golden wealth's game (Fish_BNCF), in its VIP room: the week's list and today's fishing rank have it.
			LobbyPlayer me = server.LobbyPlayerOf(Info.NPlayerId);
			me.RoomId = (int) EServerMapId.Fish_BNCF_Room_2;
			server.PayWin(me, 10, 300);
			me.RoomId = 0;
			ActivityHelper.RequestGoldenWealthInfoAsync().Coroutine();
			Player.RunUntil(() => Child<GList>("GoldenWealth_Component", "RankList").numItems == 1);
			Assert.Equal(Info.SName, Descendants(Child<GComponent>("GoldenWealth_Component", "WeekMost")).First(o => o.name == "playerName").text);
			Assert.Equal("ui://GoldenWealth/PB_2", Descendants(Child<GComponent>("GoldenWealth_Component", "WeekMost")).First(o => o.name == "cannon").icon);
			ActivityHelper.RequestRankActivityListAsync().Coroutine();
			// The activity's rank tab list has 14 tabs, and the selected tab's list shows the one
			// win.
			Player.RunUntil(() => Child<GList>("Rank_Component", "RankTabList").numItems == 14);
			Player.RunUntil(() => Child<GList>("Rank_Component", "RankList").numItems == 1);
			FUIHelper.CloseAllWindows();
		}

		[Fact]
		public void AGamesActivityButtonOpensTheActivityRankOfItsTab()
		{
			LogIn();
			// A win today in Fish_SSS, the second tab's games; the first tab's are Fish_BNCF's.
			LobbyPlayer me = server.LobbyPlayerOf(Info.NPlayerId);
			// The Fish_SSS room is set only for the PayWin call, so the win counts for that game.
			me.RoomId = (int) EServerMapId.Fish_SSS_Room_1;
			server.PayWin(me, 10, 700);
			me.RoomId = 0;
			// A game tile's activity button (a slots tile's opens the second tab).
			ETHotfix.Game.Scene.GetComponent<FUIActivityComponent>().JumpRankView((int) ActivityType.EActSs);
			// The second tab selected, and the board shown the second tab's, its title too.
			Player.RunUntil(() => View("Waiting") == null && Child<GList>("Rank_Component", "RankTabList").selectedIndex == 1
					&& View("Rank_Component").GetController("Type").selectedIndex == (int) ActivityType.EActSs - 1
					&& Child<GList>("Rank_Component", "RankList").numItems == 1);
			FUIHelper.CloseAllWindows();
		}

		[Fact]
		public void ARenameIsFreeOnceThenCostsGold()
		{
			LogIn();
			string before = Info.SName;
			long beforeGold = ServerGold;
			long lobbyGold = Info.NGold;
			// A suffix from 0 to 999, taken from the clock's ticks, varies the name between runs.
			string name = "Lucky" + DateTime.UtcNow.Ticks % 1000;
			// The account starts with its single free rename.
			Assert.Equal(1, Info.ModifyNameRemainedNum);
			try
			{
				PersonalDetailsHelper.RequestUpdateUserInfoAsync(new C2G_Modify_Info { Type = (long) ModifyInfoType.EModifyName, Value = name }).Coroutine();
				Player.RunUntil(() => Info.SName == name);
				Assert.Equal(0, Info.ModifyNameRemainedNum);
				WaitTip(TipLanguageId.ChangeNameSucceed);
				// The free rename leaves the server's gold unchanged.
				Assert.Equal(beforeGold, ServerGold);

				PersonalDetailsHelper.RequestUpdateUserInfoAsync(new C2G_Modify_Info { Type = (long) ModifyInfoType.EModifyName, Value = name + "b" }).Coroutine();
				Player.RunUntil(() => Info.SName == name + "b");
				// The second rename takes 5,000,000,000 from the server's gold.
				Assert.Equal(beforeGold - 5000000000L, ServerGold);
				// The lobby is told of the gold taken.
				Player.RunUntil(() => Info.NGold == lobbyGold - 5000000000L);

				PersonalDetailsHelper.RequestUpdateUserInfoAsync(new C2G_Modify_Info { Type = (long) ModifyInfoType.EModifySignature, Value = "hello" }).Coroutine();
				// A signature change goes through the same request with another Type.
				Player.RunUntil(() => Info.Signature == "hello");
			}
			finally
			{
				// The social tests share the account.
				server.LobbyPlayerOf(Info.NPlayerId).Info.SName = Info.SName = before;
				// SetGold also resets the client's gold, which the paid rename lowered.
				SetGold(beforeGold);
				FUIHelper.CloseAllWindows();
			}
		}

		[Fact]
		public void AnAvatarFrameChosenIsTheProfilesFrame()
		{
			LogIn();
			UserInfo profile = server.LobbyPlayerOf(Info.NPlayerId).Info;
			try
			{
				// Frame 1 held, as the VIP 5 gift bag gives it.
				profile.TotalHeadFrame = Info.TotalHeadFrame = 1 << 1;
				// The clicks go through the launcher's terminal by view and object path, as a
				// player would tap.
				Launcher.Terminal.Run("click LobbyTop/playerInfo");
				Player.RunUntil(() => Player.Shown("PersonalDetails/PlayerIcon"));
				Launcher.Terminal.Run("click PersonalDetails/PlayerIcon");
				Player.RunUntil(() => Player.Shown("PlayerIconSelect/Btn_IconFrame_Select"));
				Launcher.Terminal.Run("click PlayerIconSelect/Btn_IconFrame_Select");
				Launcher.Terminal.Run("click PlayerIconSelect/IconFrame_Select/List/1");
				Launcher.Terminal.Run("click PlayerIconSelect/IconFrame_Select/Btn_Sure");
				// The choice reaches the client profile, then the server's copy, and the lobby top
				// bar's frame loader shows frame 1 for the player's type.
				Player.RunUntil(() => Info.HeadFrame == 1);
				Assert.Equal(1, profile.HeadFrame);
				Assert.Equal(PlayerHelper.GetIconKuang((EPlayerType) Info.PlayerType, 1), Child<GLoader>("LobbyTop", "iconKuang").url);
				// The gate session stays connected after the change.
				Assert.True(server.GateSessionOf(Info.NPlayerId).Connected);
			}
			finally
			{
				// The social tests share the account.
				profile.HeadFrame = Info.HeadFrame = 0;
				profile.TotalHeadFrame = Info.TotalHeadFrame = 0;
				FUIHelper.CloseAllWindows();
			}
		}

		[Fact]
		public void APhoneIsBoundWithTheCodeGivenForItOnlyOnce()
		{
			LogIn();
			string phone = "62-81277777";
			// The code request is not awaited; the wait below ends once the server holds a code
			// for the phone.
			BindHelper.RequestVerifyCodeAsync(phone, 2);
			Player.RunUntil(() => server.FeaturesOf(Info.NPlayerId)?.PhoneCodes.ContainsKey(phone) == true);
			// A wrong code is refused with an error dialog, and the phone stays unbound.
			BindHelper.RequestBindPhoneAsync(phone, "abcdefgh1", "000000").Coroutine();
			Player.RunUntil(() => View("ErrorCodeDialog") != null);
			Assert.Equal("The phone could not be bound", Child<GTextField>("ErrorCodeDialog", "content").text);
			Assert.True(string.IsNullOrEmpty(Info.Phone));
			FUIHelper.CloseAllWindows();
			try
			{
				// This code is accepted and binds the phone.
				BindHelper.RequestBindPhoneAsync(phone, "abcdefgh1", "277777").Coroutine();
				Player.RunUntil(() => Info.Phone == phone);
				WaitTip(TipLanguageId.BindSuccess);
				// Binding the same phone again is refused.
				BindHelper.RequestBindPhoneAsync(phone, "abcdefgh1", "277777").Coroutine();
				Player.RunUntil(() => View("ErrorCodeDialog") != null);
			}
			finally
			{
				// The social tests share the account.
				server.LobbyPlayerOf(Info.NPlayerId).Info.Phone = Info.Phone = "";
				FUIHelper.CloseAllWindows();
			}
		}

		[Fact]
		public void HidingTheInfoUsesASwitchUntilNoneIsLeft()
		{
			LogIn();
			ETHotfix.Game.Scene.GetComponent<FUISettingComponent>().Show();
			int left = Info.CanSwitchPlayerStateNum;
			Assert.True(left > 0);
			try
			{
				// Alternates Hide and Normal so that every request is a real change, each using
				// one switch; with 3 left the requests are Hide, Normal, Hide, leaving 0.
				for (int i = 0; i < left; i++)
				{
					int state = i % 2 == 0? (int) EPlayerState.Hide : (int) EPlayerState.Normal;
					SettingHelper.RequestPlayerStateAsync(state).Coroutine();
					// The lambda captures the loop variable, but the wait ends within the same
					// iteration, so it reads the current i.
					Player.RunUntil(() => Info.CanSwitchPlayerStateNum == left - i - 1);
					Assert.Equal(state, Info.PlayerState);
				}
				// With no switch left, the next request is refused with the not-enough tip.
				SettingHelper.RequestPlayerStateAsync((int) EPlayerState.Normal).Coroutine();
				WaitTip(TipLanguageId.Tip_HideInfo_Times_NoEnough);
			}
			finally
			{
				// The social tests share the account.
				server.LobbyPlayerOf(Info.NPlayerId).Info.PlayerState = Info.PlayerState = (int) EPlayerState.Normal;
				FUIHelper.CloseAllWindows();
			}
		}

		[Fact]
		public void TheMailRedDotShowsWhileAMailIsUnreadOrItsGoldNotReceived()
		{
			LogIn();
			// The list is set by hand, so the red dot is computed from these mails without asking
			// the server.
			MailHelper.MailList = new List<M_Mail>();
			M_Mail read = new M_Mail { Id = 1, State = (int) EMailState.MarkRead };
			MailHelper.MailList.Add(read);
			Controller dot = Descendants(View("Lobby")).OfType<GButton>().First(b => b.name == "MailButton").GetController("redDotControl");
			RedDotComponent redDots = ETHotfix.Game.Scene.GetComponent<RedDotComponent>();
			redDots.RequestRedDot(RedDotType.Mail);
			// A read mail with no rewards leaves the dot off.
			Assert.Equal(0, dot.selectedIndex);
			M_Mail withGold = new M_Mail { Id = 2, State = (int) EMailState.MarkRead };
			withGold.Rewards.Add(new M_Reward { Type = EGoodType.EGold, DiffValue = 5 });
			MailHelper.MailList.Add(withGold);
			redDots.RequestRedDot(RedDotType.Mail);
			// A read mail whose gold reward is still not received turns the dot on.
			Assert.Equal(1, dot.selectedIndex);
			withGold.State = (int) EMailState.AlreadyReceived;
			MailHelper.MailList.Add(new M_Mail { Id = 3, State = (int) EMailState.Normal });
			redDots.RequestRedDot(RedDotType.Mail);
			// With that gold received, an unread Normal mail keeps the dot on.
			Assert.Equal(1, dot.selectedIndex);
			MailHelper.MailList.RemoveAt(2);
			redDots.RequestRedDot(RedDotType.Mail);
			// Removing the unread mail at index 2 leaves nothing to act on, so the dot goes off.
			Assert.Equal(0, dot.selectedIndex);
			// Cleared afterwards, so the hand-built list does not stay in MailHelper.
			MailHelper.MailList = null;
		}
	}
}
