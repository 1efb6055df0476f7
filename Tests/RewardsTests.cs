using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ETHotfix;
using FairyGUI;
using Server;
using UnityEngine.Purchasing;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Levels, VIP and store orders (issue 17): the program logged in to the server stand-in in this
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

		private static void Settle()
		{
			Wait(1500);
			FUIHelper.CloseAllWindows();
		}

		private static void Wait(int ms)
		{
			Stopwatch clock = Stopwatch.StartNew();
			Player.RunUntil(() => clock.ElapsedMilliseconds > ms, ms + 5000);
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

		/// <summary>Waits for the award window and taps it once it takes a tap, as the player does.</summary>
		private static void TapAward()
		{
			Player.RunUntil(() => View("Award") != null);
			Wait(1600);
			Click("Award/block");
			Player.RunUntil(() => View("Award") == null);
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
			Wait(600);

			// Zeus, a novice game: free spins bought at the highest bet not locked (100 bets, as many experience points).
			Click("Lobby/GameList/Slots_Zeus/spine_GLoader");
			Player.RunUntil(() => Scene == SceneType.Room, 30000);
			Wait(500);
			Click("Room/Btn_QuickGame");
			Player.RunUntil(() => ETHotfix.Game.Scene.GetComponent<FUIZeusMainComponent>() != null && Scene == "Slots_Zeus_Game", 30000);
			Wait(2000);
			FUIZeusMainComponent zeus = ETHotfix.Game.Scene.GetComponent<FUIZeusMainComponent>();
			while (zeus.E_Bet_State != E_Bet_State.Normal)
			{
				Click("ZeusMain/Slots_BottomMenu/Btn_Reduce");
				Wait(300);
			}
			Click("ZeusMain/Left_Menu/Btn_BuyFree");
			Player.RunUntil(() => View("Zeus_BuyFree_Dialog") != null);
			Click("Zeus_BuyFree_Dialog/Btn_Sure");

			// The levels crossed come as one level reward, to the level of the experience the server counts.
			Player.RunUntil(() => View("LvUp") != null, 10000);
			int level = Progress.Level(Me.Info.Exp);
			Assert.True(level >= LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.NewPlayer));
			Assert.Equal(level.ToString(), Text("LvUp", "nextLvText"));
			Assert.False(Me.Info.IsNewPlayer);
			Wait(1600);
			Click("LvUp/block");
			Player.RunUntil(() => LvUpHelper.GetPlayerLv() == level);
			Assert.False(UserInfoComponent.Instance.GetIsNewPlayer());

			InGameToolHelper.LeaveGame();
			Player.RunUntil(() => Scene == SceneType.Room, 30000);
			Player.RunUntil(() =>
			{
				Click("Room/closeButton");
				Wait(500);
				return Scene == SceneType.Lobby;
			}, 30000);
			Settle();
			Click("Lobby/GameList/MMJL/spine_GLoader");
			Player.RunUntil(() => Scene == SceneType.Room, 30000);
			Player.RunUntil(() =>
			{
				Click("Room/closeButton");
				Wait(500);
				return Scene == SceneType.Lobby;
			}, 30000);
		}
	}
}
