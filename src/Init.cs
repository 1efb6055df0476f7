using System;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// The hotfix side's start, called by the model side's Init once Hotfix.dll is loaded: adds the
	/// hotfix singletons in order, enters the Init scene, then runs the hotfix systems every frame.
	/// </summary>
	public static class Init
	{
		public static void Start()
		{
			try
			{
				Game.Scene.AddComponent<OpcodeTypeComponent>();
				Game.Scene.AddComponent<MessageDispatcherComponent>();
				Game.Scene.AddComponent<TimerComponent>();
				ETModel.Game.Scene.GetComponent<ResourcesComponent>().LoadBundle("config.unity3d");
				Game.Scene.AddComponent<ConfigComponent>();
				ETModel.Game.Scene.GetComponent<ResourcesComponent>().UnloadBundle("config.unity3d");
				Game.Scene.AddComponent<LanguageComponent>();
				Game.Scene.AddComponent<FUIComponent>();
				Game.Scene.AddComponent<FUIPackageComponent>();
				Game.Scene.AddComponent<MutexLockComponent>();

				StartAsync().Coroutine();
			}
			catch (Exception e)
			{
				Log.Error(e);
			}
		}

		private static async ETVoid StartAsync()
		{
			Log.Info("hotfix started");
		}

		public static void Update()
		{
			try
			{
				Game.EventSystem.Update();
			}
			catch (Exception e)
			{
				Log.Error(e);
			}
		}

		public static void LateUpdate()
		{
			try
			{
				Game.EventSystem.LateUpdate();
			}
			catch (Exception e)
			{
				Log.Error(e);
			}
		}

		public static void Load()
		{
			Game.EventSystem.Load();
		}

		public static void OnApplicationPause(bool pause)
		{
		}

		public static void OnApplicationQuit()
		{
			Game.Close();
		}
	}
}
