using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using ETHotfix;
using ETModel;
using FairyGUI;
using Server;
using Xunit;
using Xunit.Abstractions;

[assembly: TestCollectionOrderer("Tests.FishingTestsLast", "Tests")]

namespace Tests
{
	/// <summary>
	/// The fishing tests log in and out again and again; a login after another one does not fetch the
	/// lobby's chat and friend lists again, which the social tests wait for: so they run last.
	/// </summary>
	public class FishingTestsLast : ITestCollectionOrderer
	{
		public System.Collections.Generic.IEnumerable<ITestCollection> OrderTestCollections(System.Collections.Generic.IEnumerable<ITestCollection> collections)
		{
			return collections.OrderBy(c => c.DisplayName.Contains(nameof(FishingTests)) ? 1 : 0);
		}
	}

	/// <summary>
	/// The fishing games (jobs 30 to 34): the program logged in to the server stand-in in this process,
	/// a game entered from its lobby tile and the room's quick start, the screen held to fire, and the
	/// fish hit dying with their reward; then the rules the shots and the rewards rest on.
	/// </summary>
	public class FishingTests : System.IDisposable
	{
		private const string Account = "62-81239010";

		private static GameServer server;

		/// <summary>The program logged in to this server, from the login screen (logged out first if it is in a lobby).</summary>
		private static void LogIn()
		{
			Player.Start();
			if (server == null)
			{
				server = Player.NewServer();
			}
			Player.RunUntil(() => Scene == SceneType.Login || Scene == SceneType.Lobby, 30000);
			Player.LogInEstablished(server, Account);
			Wait(1500);
			FUIHelper.CloseAllWindows();
		}

		private static string Scene => ETHotfix.Game.Scene.GetComponent<GameSceneComponent>()?.CurrentGameScene;

		private static void Wait(int ms)
		{
			Stopwatch clock = Stopwatch.StartNew();
			Player.RunUntil(() => clock.ElapsedMilliseconds > ms, ms + 5000);
		}

		/// <summary>Touches and clicks the object at a name path, as the terminal does.</summary>
		private static void Click(string path)
		{
			GObject obj = GRoot.inst;
			foreach (string name in path.Split('/'))
			{
				obj = ((GComponent)obj).GetChildren().FirstOrDefault(c => c.name == name && c.visible)
						?? ((GComponent)obj).GetChildren().Where(c => string.IsNullOrEmpty(c.name)).OfType<GComponent>()
								.Select(c => c.GetChildren().FirstOrDefault(d => d.name == name)).FirstOrDefault(d => d != null);
				Assert.True(obj != null, $"no {name} in {path}");
			}
			obj.onTouchBegin.BubbleCall();
			obj.onTouchEnd.BubbleCall();
			obj.onClick.BubbleCall();
		}

		private static LobbyPlayer Me => server.PlayerOf(server.GateSessionOf(server.AccountIdOf(Account)));

		/// <summary>From the lobby tile of the game through the room's quick start to a seat at a fishing table with fish on it.</summary>
		private static void EnterGame(string game)
		{
			LogIn();
			Click($"Lobby/GameList/{game}/spine_GLoader");
			Player.RunUntil(() => Scene == SceneType.Room, 30000);
			Wait(500);
			Click("Room/Btn_QuickGame");
			Player.RunUntil(() => Scene == game + "_Game" && ETHotfix.Game.Scene.GetComponent<RoomTableComponent>()?.IsEnterTableFinished == true, 30000);
			Assert.Equal(game + "_Game", Scene);
			Assert.NotEqual(0, Me.TableId);
		}

		/// <summary>Back to the lobby and logged out after each test, where the other tests log in.</summary>
		public void Dispose()
		{
			UnityEngine.Input.Touch(UnityEngine.Vector3.zero, 0);
			if (server != null && Scene != null && Scene.EndsWith("_Game"))
			{
				RoomHelper.LeaveRoomAsync().Coroutine();
				Player.RunUntil(() => Scene == SceneType.Lobby, 30000);
				Wait(500);
				FUIHelper.CloseAllWindows();
			}
			if (server != null)
			{
				Player.LogOut();
			}
		}

		[Theory]
		[InlineData("Fish_BNCF")]
		[InlineData("Fish_SSS")]
		[InlineData("Fish_LW")]
		[InlineData("Fish_Jurassic")]
		[InlineData("Fish_Hw")]
		public void HoldingTheScreenFiresAndTheFishHitDieWithTheirReward(string game)
		{
			EnterGame(game);
			ETHotfix.Player self = ETHotfix.Game.Scene.GetComponent<PlayerComponent>().Self;
			FishTable table = server.FishTableOf(Me);
			Assert.True(table.Fish.Count > 0);
			int kills = table.Kills;
			long before = Me.Info.NGold;

			// Straight down from the cannon, across the fish paths; the shots bounce off the edges.
			UnityEngine.Input.Touch(new UnityEngine.Vector3(960, 0, 0), 20);
			Player.RunUntil(() => table.Kills > kills, 25000);
			UnityEngine.Input.Touch(UnityEngine.Vector3.zero, 0);
			Wait(3000);

			// Each shot cost its rate (1), each fish hit paid 1 times its own rate (at least 2) on the server;
			// the client keeps the same gold once the coins have flown.
			Assert.True(Me.Info.NGold > before - 200);
			Stopwatch clock = Stopwatch.StartNew();
			while ((long) self.InfoInGameUser.PlayerData.Gold != Me.Info.NGold && clock.ElapsedMilliseconds < 10000)
			{
				Player.Frames(1);
				System.Threading.Thread.Sleep(10);
			}
			Assert.Equal(Me.Info.NGold - before, (long) self.InfoInGameUser.PlayerData.Gold - before);
		}

		[Fact]
		public void TheAutoButtonNeedsTheGoldOfTheLeastRateThenFiresWithoutATouchUntilTurnedOff()
		{
			EnterGame("Fish_LW");
			ETHotfix.Player self = ETHotfix.Game.Scene.GetComponent<PlayerComponent>().Self;
			Lw_UserSkillComponent skills = ETHotfix.Game.Scene.GetComponent<InGameToolComponent>().GetComponent<Lw_UserSkillComponent>();
			UnityEngine.GameObject button = skills.GameObject.transform.Find("auto_skill/button").gameObject;
			ExtUIEventListener auto = ExtUIEventListener.Get(button);
			double gold = self.InfoInGameUser.PlayerData.Gold;

			self.InfoInGameUser.PlayerData.Gold = 0;
			auto.onMaskClick(button);
			Assert.False(self.InfoInGameUser.IsAutoFireOpen);
			// Nor does the lock switch on: the gift bag is offered (once no relief gold is left to show the shop).
			UnityEngine.GameObject lockButton = ETHotfix.Game.Scene.GetComponent<InGameToolComponent>().SkillParent.Find("Input_Lock_skill/button").gameObject;
			FishHelper.IsShowShop = true;
			ExtUIEventListener.Get(lockButton).onMaskClick(lockButton);
			FishHelper.IsShowShop = false;
			Assert.NotEqual(ELockMode.InputLock, self.InfoInGameUser.LockMode);
			Assert.True(ETHotfix.Game.Scene.GetComponent<FUIFirstChargeViewComponent>().Window.IsShowing);
			FUIHelper.CloseAllWindows();

			// Aimed once by a touch; auto fire keeps the cannon's direction.
			self.InfoInGameUser.PlayerData.Gold = gold;
			UnityEngine.Input.Touch(new UnityEngine.Vector3(960, 0, 0), 0.05f);
			Wait(1000);
			FishTable table = server.FishTableOf(Me);
			int shots = table.Shots;
			auto.onMaskClick(button);
			Assert.True(self.InfoInGameUser.IsAutoFireOpen);
			Player.RunUntil(() => table.Shots > shots, 5000);

			auto.onMaskClick(button);
			Assert.False(self.InfoInGameUser.IsAutoFireOpen);
			Wait(500);
			shots = table.Shots;
			Wait(1500);
			Assert.Equal(shots, table.Shots);
		}

		[Fact]
		public void AShotNeedsTheGoldOfItsRateAndNeverTakesGoldBelowZero()
		{
			InfoInGameUser user = new InfoInGameUser { PlayerData = new PlayerData { Gold = 10 }, CurCannonScore = 5 };
			Assert.True(user.IsCanFire());
			Assert.False(user.IsCanFire(3));
			user.FireReduceScore();
			user.FireReduceScore();
			Assert.Equal(0, user.PlayerData.Gold);
			Assert.False(user.IsCanFire());
			user.FireReduceScore();
			Assert.Equal(0, user.PlayerData.Gold);
			user.AddScore(12.0);
			user.FireReduceScore(20);
			Assert.Equal(12, user.PlayerData.Gold);
			Assert.False(new InfoInGameUser().IsCanFire());
		}
	}
}
