using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.LowLevel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>Starts the program once, as the Launcher does, and runs frames for the tests.</summary>
	public static class Player
	{
		private static bool started;

		public static void Start()
		{
			if (started)
			{
				return;
			}
			started = true;
			new GameObject("Global").AddComponent<ETModel.Init>();
			Frames(2);
		}

		/// <summary>A server stand-in of this process, on ports of its own (server.json's, made free ones).</summary>
		public static Server.GameServer NewServer()
		{
			Server.ServerSettings settings = Settings();
			settings.RealmPort = 0;
			settings.GatePort = 0;
			Server.GameServer server = new Server.GameServer(settings);
			server.Start();
			return server;
		}

		private static Server.ServerSettings Settings()
		{
			return Server.ServerSettings.Load(System.IO.Path.Combine(AppContext.BaseDirectory, "server.json"));
		}

		/// <summary>
		/// Logs the program out and in again, to the lobby, as an established phone account of the server (a new player may
		/// enter only the novice games).
		/// </summary>
		public static long LogInEstablished(Server.GameServer server, string account)
		{
			LogOut();
			long id = server.AccountIdOf(account);
			server.SocialOf(id).Profile.IsNewPlayer = false;
			ETHotfix.WebConfigComponent.Instance.WebConfig.Address = server.RealmAddress;
			ETHotfix.RealmSessionComponent.Instance.DisposeSession();
			ETHotfix.LoginHelper.OnLoginAsync(new ETHotfix.LoginSaveInfo { account = account, pwd = "password1", loginSdkType = (int)ETHotfix.ELoginServiceType.Phone }).Coroutine();
			RunUntil(() => ETHotfix.UserInfoComponent.Instance.UserInfo?.NPlayerId == id && ETHotfix.UserInfoComponent.Instance.EnterLobbyQuery != null
					&& ETHotfix.Game.Scene.GetComponent<ETHotfix.GameSceneComponent>().CurrentGameScene == ETHotfix.SceneType.Lobby, 30000);
			return id;
		}

		public static void Wait(int ms)
		{
			Stopwatch clock = Stopwatch.StartNew();
			RunUntil(() => clock.ElapsedMilliseconds > ms, ms + 5000);
		}

		private static string Scene => ETHotfix.Game.Scene.GetComponent<ETHotfix.GameSceneComponent>()?.CurrentGameScene;

		/// <summary>From a game or its room back to the lobby as the player goes, until the lobby's entry has ended.</summary>
		public static void BackToLobby()
		{
			if (Scene != ETHotfix.SceneType.Lobby && Scene != ETHotfix.SceneType.Room)
			{
				ETHotfix.InGameToolHelper.LeaveGame();
				RunUntil(() => Scene == ETHotfix.SceneType.Room, 30000);
			}
			if (Scene == ETHotfix.SceneType.Room)
			{
				// The room's close button, once the room is up again.
				Stopwatch clock = Stopwatch.StartNew();
				RunUntil(() =>
				{
					if (clock.ElapsedMilliseconds > 1000)
					{
						clock.Restart();
						Launcher.Terminal.Run("click Room/closeButton");
					}
					return Scene == ETHotfix.SceneType.Lobby;
				}, 30000);
			}
			// The lobby's entry has ended once its award notices are up, its popups shown.
			RunUntil(() => Scene == ETHotfix.SceneType.Lobby && ETHotfix.Game.Scene.GetComponent<ETHotfix.FUIAwardNoticeComponent>() != null, 30000);
			ETHotfix.FUIHelper.CloseAllWindows();
		}

		/// <summary>From the lobby: the game's tile, then the room's quick start once the room is up, until the game's screen has its table.</summary>
		public static T EnterGame<T>(string tile) where T : ETHotfix.Component
		{
			Launcher.Terminal.Run($"click Lobby/GameList/{tile}/spine_GLoader");
			// The room's entry has ended once the lobby it left is gone.
			RunUntil(() => Scene == ETHotfix.SceneType.Room && ETHotfix.Game.Scene.GetComponent<ETHotfix.FUIRoomComponent>() != null
					&& ETHotfix.Game.Scene.GetComponent<ETHotfix.FUILobbyComponent>() == null, 30000);
			Launcher.Terminal.Run("click Room/Btn_QuickGame");
			// The game's entry has ended once its table has (the table's info and the free games left over asked for).
			RunUntil(() => ETHotfix.Game.Scene.GetComponent<T>() != null && Scene == tile + "_Game"
					&& ETHotfix.Game.Scene.GetComponent<ETHotfix.RoomTableComponent>().IsEnterTableFinished, 30000);
			return ETHotfix.Game.Scene.GetComponent<T>();
		}

		/// <summary>Seeds the server's draws so that the game's next paid spin at the bet is one wanted picks.</summary>
		public static void Rig(Server.LineSlotsGame game, long bet, Func<Server.LineSlotsGame.Spin, Server.LineSlotsGame.Round, bool> wanted)
		{
			Rig(game, nobody => wanted(game.Settle(nobody, nobody.Info.NPlayerId, bet), game.RoundOf(nobody.Server, nobody.Info.NPlayerId)));
		}

		/// <summary>Seeds LineSlotsGame's draws so that the play tried (by a player of a server no one plays on) is one wanted.</summary>
		public static void Rig(Server.LineSlotsGame game, Func<Server.LobbyPlayer, bool> wanted)
		{
			Rig(seed => Server.LineSlotsGame.Random = new System.Random(seed), wanted);
		}

		/// <summary>Seeds TumblingSlotsGame's draws so that the play tried (by a player of a server no one plays on) is one wanted.</summary>
		public static void Rig(Server.TumblingSlotsGame game, Func<Server.LobbyPlayer, bool> wanted)
		{
			Rig(seed => Server.TumblingSlotsGame.Random = new System.Random(seed), wanted);
		}

		/// <summary>
		/// The first seed whose play wanted picks, seeded: tried by a player of gold enough on a server of its own that no
		/// one plays on and that is not started (its rounds and pools are not the real server's); fails past 20000 seeds.
		/// </summary>
		private static void Rig(Action<int> seed, Func<Server.LobbyPlayer, bool> wanted)
		{
			Server.GameServer scratch = new Server.GameServer(Settings());
			for (int tried = 1; tried <= 20000; tried++)
			{
				Server.LobbyPlayer nobody = new Server.LobbyPlayer(-tried, "") { Server = scratch };
				nobody.Info.NGold = long.MaxValue / 4;
				seed(tried);
				if (wanted(nobody))
				{
					seed(tried);
					return;
				}
			}
			Assert.Fail("no seed up to 20000 gives the play wanted");
		}

		/// <summary>Whether the program holds its lock of that name (MutexLockComponent: a lobby tile or a seat takes one tap in half a second).</summary>
		public static bool Locked(string name)
		{
			ETHotfix.MutexLockComponent locks = ETHotfix.Game.Scene.GetComponent<ETHotfix.MutexLockComponent>();
			return ((System.Collections.IDictionary) typeof(ETHotfix.MutexLockComponent).GetField("dic", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(locks)).Contains(name);
		}

		/// <summary>Whether the game's FSM is in its Idle state, waiting for a spin.</summary>
		public static bool Idle(object fsmComponent)
		{
			object fsm = fsmComponent.GetType().GetField("fsm", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(fsmComponent);
			return fsm.GetType().GetProperty("m_State").GetValue(fsm) == fsmComponent.GetType().GetField("Idle_State").GetValue(fsmComponent);
		}

		/// <summary>Whether the object at the name path shows (looked for through unnamed objects and windows, as the terminal does).</summary>
		public static bool Shown(string path)
		{
			FairyGUI.GObject at = FairyGUI.GRoot.inst;
			foreach (string name in path.Split('/'))
			{
				at = Visible(at).FirstOrDefault(o => o.name == name);
				if (at == null)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>The visible children of an object, through unnamed objects and windows.</summary>
		public static IEnumerable<FairyGUI.GObject> Visible(FairyGUI.GObject parent)
		{
			if (!(parent is FairyGUI.GComponent com))
			{
				yield break;
			}
			foreach (FairyGUI.GObject child in com.GetChildren().Where(c => c.internalVisible))
			{
				if (string.IsNullOrEmpty(child.name) || child is ETHotfix.GWindow)
				{
					foreach (FairyGUI.GObject inner in Visible(child))
					{
						yield return inner;
					}
				}
				yield return child;
			}
		}

		/// <summary>
		/// Runs the program until done says so, clicking those of the buttons (name paths) that show, at once and then each second,
		/// as a player taps what waits for a tap (a window's skip or collect button, a button that takes a tap again only after a while).
		/// </summary>
		public static void PlayUntil(Func<bool> done, int timeoutMs, params string[] buttons)
		{
			Stopwatch clock = null;
			RunUntil(() =>
			{
				if (clock == null || clock.ElapsedMilliseconds > 1000)
				{
					clock = Stopwatch.StartNew();
					foreach (string button in buttons.Where(Shown))
					{
						Launcher.Terminal.Run("click " + button);
					}
				}
				return done();
			}, timeoutMs);
		}

		public static void Frames(int count)
		{
			for (int i = 0; i < count; ++i)
			{
				PlayerLoop.Frame(1f / 30);
			}
		}

		/// <summary>
		/// The program at its login screen (its loading screen gone), logged out as the lobby's logout does: no window, no heartbeat, the
		/// gate session closed. A test class that logs in starts from there, so no other class's login is left on.
		/// </summary>
		public static void LogOut()
		{
			ETHotfix.FUIHelper.CloseAllWindows();
			if (ETHotfix.Game.Scene.GetComponent<ETHotfix.GameSceneComponent>().CurrentGameScene != ETHotfix.SceneType.Login)
			{
				ETHotfix.Game.Scene.RemoveComponent<ETHotfix.HeartBeatComponent>();
				ETHotfix.SessionComponent.Instance.Session?.Dispose();
				ETHotfix.Game.Scene.GetComponent<ETHotfix.GameSceneComponent>().EnterSceneAsync(ETHotfix.SceneType.Login).Coroutine();
				RunUntil(() => ETHotfix.Game.Scene.GetComponent<ETHotfix.GameSceneComponent>().CurrentGameScene == ETHotfix.SceneType.Login
						&& ETHotfix.Game.Scene.GetComponent<ETHotfix.FUIGameLoadComponent>() == null, 10000);
			}
		}

		/// <summary>
		/// Runs frames of 10 ms, each due 10 ms of real time after the last (its work included, so that the program's time keeps
		/// up with the server's clock, which fish lines come by), until done says so, or fails once both the program's time and
		/// real time are past the timeout (a busy machine runs fewer frames a second, and the program's animations take their own
		/// time), or real time is past five times the timeout (a frame that takes minutes).
		/// </summary>
		public static void RunUntil(Func<bool> done, int timeoutMs = 5000)
		{
			Stopwatch clock = Stopwatch.StartNew();
			for (int frames = 0; !done(); ++frames)
			{
				long elapsed = clock.ElapsedMilliseconds;
				Assert.True(elapsed < timeoutMs || frames * 10 < timeoutMs && elapsed < 5L * timeoutMs, "timed out");
				Thread.Sleep((int) Math.Max(0, (frames + 1) * 10 - elapsed));
				PlayerLoop.Frame(0.01f);
			}
		}
	}
}
