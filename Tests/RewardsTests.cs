using System;
using System.Collections.Generic;
using System.Linq;
using ETHotfix;
using FairyGUI;
using Server;
using UnityEngine.Purchasing;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Levels, VIP and store orders: the program logged in to the server stand-in in this
	/// process; a novice plays up its levels, and purchases the store approves (a test's own switch) are
	/// credited and shown as the program's shop code reads them.
	/// </summary>
	public class RewardsTests
	{
		private static GameServer server;

		private static UserInfo Info => UserInfoComponent.Instance.UserInfo;

		private static LobbyPlayer Me => server.LobbyPlayerOf(Info.NPlayerId);

		private static string Scene => ETHotfix.Game.Scene.GetComponent<GameSceneComponent>()?.CurrentGameScene;

		/// <summary>The program in the lobby, logged in to this class's server as the phone account, a novice unless established; no window open.</summary>
		private static void LogIn(string account, bool established)
		{
			Player.Start();
			server ??= Player.NewServer();
			Player.RunUntil(() => Scene == SceneType.Login || Scene == SceneType.Lobby, 30000);
			long id = server.AccountIdOf(account);
			server.SocialOf(id).Profile.IsNewPlayer &= !established;
			Player.LogOut();
			UserInfoComponent.Instance.EnterLobbyQuery = null;
			WebConfigComponent.Instance.WebConfig.Address = server.RealmAddress;
			RealmSessionComponent.Instance.DisposeSession();
			LoginHelper.OnLoginAsync(new LoginSaveInfo { account = account, pwd = "password1", loginSdkType = (int)ELoginServiceType.Phone }).Coroutine();
			Player.RunUntil(() => Info?.NPlayerId == id && UserInfoComponent.Instance.EnterLobbyQuery != null && Scene == SceneType.Lobby, 30000);
		}

		/// <summary>
		/// The lobby's entry ended (its award notices up, its popups shown) and its gold the server's (an award's gold has
		/// flown in), closed as the player would.
		/// </summary>
		private static void Settle()
		{
			Player.RunUntil(() => ETHotfix.Game.Scene.GetComponent<FUIAwardNoticeComponent>() != null && Info.NGold == Me.Info.NGold, 30000);
			FUIHelper.CloseAllWindows();
		}

		private static IEnumerable<GObject> Descendants(GComponent com)
		{
			yield return com;
			foreach (GObject child in com.GetChildren().Where(c => c.visible))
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
			return Descendants(GRoot.inst).OfType<GComponent>().FirstOrDefault(c => c.name == name);
		}

		private static string Text(string view, string name)
		{
			return Descendants(View(view)).First(o => o.name == name).text;
		}

		private static void Click(string path)
		{
			Launcher.Terminal.Run("click " + path);
		}

		private static List<string> Tips()
		{
			GComponent tip = View("Tip");
			return tip == null? new List<string>() : Descendants(tip).Where(o => o.name == "content").Select(o => o.text).ToList();
		}

		/// <summary>Waits for the award window and taps it until it takes the tap (it does not at first, nor under another window), as the player does.</summary>
		private static void TapAward()
		{
			Player.RunUntil(() => View("Award") != null, 30000);
			Player.PlayUntil(() => View("Award") == null, 30000, "Award/block");
		}

		[Fact]
		public void PlayingANoviceGameUpToTheNovicePeriodsEndOpensTheOtherGames()
		{
			LogIn("62-81239171", false);
			Settle();
			Assert.True(UserInfoComponent.Instance.GetIsNewPlayer());
			Click("Lobby/GameList/MMJL/spine_GLoader");
			Player.RunUntil(() => Tips().Contains(TipLanguageId.Lv14UnLockGame));
			Assert.Equal(SceneType.Lobby, Scene);
			// The tiles take one tap in half a second.
			Player.RunUntil(() => !Player.Locked("EnterGameEntity"));

			// Zeus, a novice game: free spins bought at the highest bet not locked (100 bets, as many experience points).
			Click("Lobby/GameList/Slots_Zeus/spine_GLoader");
			// A novice comes into the game's novice room, once it is up; its normal room has the higher bets.
			Player.RunUntil(() => Scene == SceneType.Room && ETHotfix.Game.Scene.GetComponent<FUIRoomComponent>() != null
					&& ETHotfix.Game.Scene.GetComponent<FUILobbyComponent>() == null, 30000);
			Assert.Equal(ERoomType.NewPlayer, RoomHelper.CurrentRoomType);
			Click("Room/Btn_Normal");
			// The normal room entered once the program lets its lock go.
			Player.RunUntil(() => ETHotfix.Game.Scene.GetComponent<RoomTableComponent>().RoomConfig.Id == (int)EServerMapId.Slots_Zeus_Room_1 && !Player.Locked("ChangeRoomRate"), 30000);
			Click("Room/Btn_QuickGame");
			Player.RunUntil(() => ETHotfix.Game.Scene.GetComponent<FUIZeusMainComponent>() != null && Scene == "Slots_Zeus_Game"
					&& ETHotfix.Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished, 30000);
			FUIZeusMainComponent zeus = ETHotfix.Game.Scene.GetComponent<FUIZeusMainComponent>();
			Player.PlayUntil(() => zeus.E_Bet_State == E_Bet_State.Normal, 30000, "ZeusMain/Slots_BottomMenu/Btn_Reduce");
			Player.PlayUntil(() => View("Zeus_BuyFree_Dialog") != null, 10000, "ZeusMain/Left_Menu/Btn_BuyFree");
			Click("Zeus_BuyFree_Dialog/Btn_Sure");

			// The levels crossed come as one level reward, to the level of the experience the server counts.
			Player.RunUntil(() => View("LvUp") != null, 10000);
			int level = Progress.Level(Me.Info.Exp);
			Assert.True(level >= LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.NewPlayer));
			Assert.Equal(level.ToString(), Text("LvUp", "nextLvText"));
			Player.PlayUntil(() => LvUpHelper.GetPlayerLv() == level, 30000, "LvUp/block");
			Assert.False(UserInfoComponent.Instance.GetIsNewPlayer());

			Player.BackToLobby();
			Player.RunUntil(() => !Player.Locked("EnterGameEntity"));
			Click("Lobby/GameList/MMJL/spine_GLoader");
			Player.RunUntil(() => Scene == SceneType.Room, 30000);
			Player.BackToLobby();
		}

		/// <summary>Sets the player's gold on the server, as the developer panel does.</summary>
		private static void SetGold(long gold)
		{
			ETHotfix.SessionComponent.Instance.Session.Send(new C2MH_Test_Modify { Type = 1, Value = gold - Me.Info.NGold });
			Player.RunUntil(() => Me.Info.NGold == gold);
		}

		[Fact]
		public void ABoughtSuperCardCrossesAVipLevelRefreshesTheCardsAndItsMinimumFundTopsUpTheGold()
		{
			const string account = "62-81239172";
			LogIn(account, true);
			Settle();
			int vip = VIPHelper.GetVipLv();
			long gold = Info.NGold;
			MonthlyCardConfig card = LobbyRules.Row<MonthlyCardConfig>(2);
			ETHotfix.Game.Scene.GetComponent<FUIMonthlyCardComponent>().Show();
			TestStore.ApprovePurchases = true;
			try
			{
				Click("MonthlyCard/Btn_Buy_2");
				// The card's gold and VIP experience come as the order's award, then the VIP level crossed.
				TapAward();
				Player.RunUntil(() => Info.NGold == gold + card.Gold);
				Assert.Equal(SocialPlayer.OpeningVipExp + card.VipExp, Info.VipExp);
				Player.RunUntil(() => View("VipUp") != null);
				Assert.True(VIPHelper.GetVipLv() > vip);
				Assert.Equal(VIPHelper.GetVipLv().ToString(), Text("VipUp", "VipLv_Text"));
				// The shop's event has the cards asked for again.
				Player.RunUntil(() => UserInfoComponent.Instance.GetIsHaveBuyMonthlyCard(EMonthltCardType.Super_Card));
			}
			finally
			{
				TestStore.ApprovePurchases = false;
			}

			// Below the card's minimum, the next login offers the fund, which tops the gold up to it.
			SetGold(card.MiniGold / 2);
			LogIn(account, true);
			Player.RunUntil(() =>
			{
				ETHotfix.Game.Scene.GetComponent<FUIUpdateNoticeComponent>()?.Hide();
				return View("MonthlyCardMiniMumFund") != null;
			}, 10000);
			Player.RunUntil(() => Me.Info.NGold == card.MiniGold);
			Player.RunUntil(() => Descendants(View("MonthlyCardMiniMumFund")).Any(o => o.name == "block"), 10000);
			Click("MonthlyCardMiniMumFund/block");
			Player.RunUntil(() => Info.NGold == card.MiniGold);
			Settle();
		}

		[Fact]
		public void AStorePurchaseIsCreditedAndAMadeUpReceiptNot()
		{
			LogIn("62-81239173", true);
			Settle();
			// The shop lists the last pack first.
			GoogleShopConfig_EN pack = LobbyRules.Rows<GoogleShopConfig_EN>().Last();
			long gold = Me.Info.NGold;
			ETHotfix.Game.Scene.GetComponent<FUIShopComponent>().Show();
			Player.RunUntil(() => View("Shop") != null);
			TestStore.ApprovePurchases = true;
			try
			{
				Click("Shop/GoogleList/#0/buyButton");
				TapAward();
			}
			finally
			{
				TestStore.ApprovePurchases = false;
			}
			Assert.Equal(gold += pack.GoldNum + pack.ExtraGoldNum, Me.Info.NGold);
			// A receipt the store did not issue, handed on as the store listener does: not paid.
			ShopHelper.ProductOrderAsync("GPA.test.2", UnityEngine.Application.identifier, "token", pack.Point, EPayChannel.Google).Coroutine();
			Player.RunUntil(() => View("ErrorCodeDialog") != null);
			Assert.Equal("The order was not paid", Text("ErrorCodeDialog", "content"));
			Assert.Equal(gold, Me.Info.NGold);
			Settle();
		}

		[Fact]
		public void AReceiptBoughtForAnotherAccountIsRefusedAndCreditedToItsOwn()
		{
			const string owner = "62-81239176";
			LogIn("62-81239175", true);
			Settle();
			GoogleShopConfig_EN pack = LobbyRules.Rows<GoogleShopConfig_EN>().Last();
			long gold = Me.Info.NGold;
			// A pack bought for the owner (the store's obfuscatedAccountId), handed on here by the store listener's own code.
			ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance()).AddProduct(pack.Point, ProductType.Consumable);
			builder.Configure<IGooglePlayConfiguration>().SetObfuscatedAccountId(server.AccountIdOf(owner).ToString());
			GooglePaySDK listener = new GooglePaySDK();
			PurchaseEventArgs bought = null;
			TestStore.ApprovePurchases = true;
			try
			{
				UnityPurchasing.Initialize(new PaySdk
				{
					_OnInitialized = (store, _) => store.InitiatePurchase(store.products.WithID(pack.Point)),
					_ProcessPurchase = purchase => listener.ProcessPurchase(bought = purchase),
				}, builder);
				Player.RunUntil(() => View("ErrorCodeDialog") != null);
			}
			finally
			{
				TestStore.ApprovePurchases = false;
			}
			Assert.Equal("The order was not paid", Text("ErrorCodeDialog", "content"));
			Assert.Equal(gold, Me.Info.NGold);

			// The owner's account takes it (which spends the store's purchase: the run leaves none behind).
			LogIn(owner, true);
			Settle();
			gold = Me.Info.NGold;
			listener.ProcessPurchase(bought);
			TapAward();
			Assert.Equal(gold + pack.GoldNum + pack.ExtraGoldNum, Me.Info.NGold);
			Settle();
		}

		[Fact]
		public void ABoughtDiscountBoxOpensForItsGoldAndJoinsThePurchaseNotice()
		{
			LogIn("62-81239174", true);
			Settle();
			FUIDiscountGiftBagComponent discount = ETHotfix.Game.Scene.GetComponent<FUIDiscountGiftBagComponent>();
			discount.Show();
			// Tier 4 is selected first, none of its purchases used; no purchase to tell of.
			Player.RunUntil(() => Text("DiscountGiftBag", "Times") == GiftBagLanguageId.GetDiscount_Times(0, 5));
			Assert.Equal("", Text("DiscountGiftBag", "notcieText"));
			long gold = Info.NGold;
			TestStore.ApprovePurchases = true;
			try
			{
				Click("DiscountGiftBag/Btn_Buy_Box");
				Player.RunUntil(() => View("DiscountBox") != null);
				Assert.Equal(GiftBagLanguageId.GetDiscount_Times(1, 5), Text("DiscountGiftBag", "Times"));
			}
			finally
			{
				TestStore.ApprovePurchases = false;
			}
			// The order's VIP experience, then the box's gold once it has counted up to it.
			TapAward();
			TapAward();
			Player.RunUntil(() => Info.NGold == Me.Info.NGold);
			Assert.True(Info.NGold > gold);

			discount.Hide();
			discount.Show();
			Player.RunUntil(() => Text("DiscountGiftBag", "notcieText").StartsWith(Info.SName));
			discount.Hide();
		}

		[Fact]
		public void AVipPeriodThatRunsOutTakesTheVipAway()
		{
			LogIn("62-81239175", true);
			Settle();
			Assert.True(VIPHelper.GetVipLv() >= 1);
			// The developer's VIP time: a period that ends a second from now.
			ETHotfix.SessionComponent.Instance.Session.Send(new C2MH_Test_Modify_VipTime { Time = 1 });
			Player.RunUntil(() => Info.VipExp == 0, 10000);
			Assert.Equal(0, Me.Info.VipExp);
			Assert.Equal(0, VIPHelper.GetVipLv());
		}
	}
}
