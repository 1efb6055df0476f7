using System;
using System.Diagnostics;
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

		/// <summary>Runs frames of real time until done says so, or fails after the timeout.</summary>
		public static void RunUntil(Func<bool> done, int timeoutMs = 5000)
		{
			Stopwatch clock = Stopwatch.StartNew();
			while (!done())
			{
				Assert.True(clock.ElapsedMilliseconds < timeoutMs, "timed out");
				Thread.Sleep(10);
				PlayerLoop.Frame(0.01f);
			}
		}
	}
}
