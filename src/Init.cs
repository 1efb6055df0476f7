/*
 * Starts the hotfix layer and drives it afterwards. Start adds the scene's components in a fixed
 * order, then launches StartAsync, which adds GameEntityComponent, awaits its Init and enters the
 * Init scene without holding up the caller. Update and LateUpdate pass each frame to the event
 * system and only log failures. Load, pause and quit forward directly.
 */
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
				// ConfigComponent is added between LoadBundle and UnloadBundle, so whatever it
				// takes from the config bundle must be taken while it is being added.
				ETModel.Game.Scene.GetComponent<ResourcesComponent>().LoadBundle("config.unity3d");
				Game.Scene.AddComponent<ConfigComponent>();
				ETModel.Game.Scene.GetComponent<ResourcesComponent>().UnloadBundle("config.unity3d");
				Game.Scene.AddComponent<PlayerPrefsComponent>();
				Game.Scene.AddComponent<LanguageComponent>();
				Game.Scene.AddComponent<FUIComponent>();
				Game.Scene.AddComponent<FUIPackageComponent>();
				Game.Scene.AddComponent<WebConfigComponent>();
				Game.Scene.AddComponent<RealmSessionComponent>();
				Game.Scene.AddComponent<SessionComponent>();
				Game.Scene.AddComponent<UserInfoComponent>();
				Game.Scene.AddComponent<GlobalCacheComponent>();
				Game.Scene.AddComponent<ReconnectionComponent>();
				Game.Scene.AddComponent<LoginSdkComponent>();
				Game.Scene.AddComponent<LoaderComponent>();
				Game.Scene.AddComponent<GameSceneComponent>();
				Game.Scene.AddComponent<MutexLockComponent>();
				Game.Scene.AddComponent<RoomTableComponent>();
				Game.Scene.AddComponent<WindowQueueComponent>();
				Game.Scene.AddComponent<ActivePopupWindowComponent>();
				Game.Scene.AddComponent<RedDotComponent>();
				Game.Scene.AddComponent<FlyGoldTransformComponent>();
				Game.Scene.AddComponent<JpInfoComponent>();
				Game.Scene.AddComponent<PhotoManagerComponent>();
				Game.Scene.AddComponent<HardKeyComponent>();

				// Launched without waiting, after every AddComponent, so the GameSceneComponent
				// that StartAsync fetches already exists. If an earlier line throws, the scene is
				// never entered and the error is only logged.
				StartAsync().Coroutine();
			}
			catch (Exception e)
			{
				Log.Error(e);
			}
		}

		private static async ETVoid StartAsync()
		{
			try
			{
				await Game.Scene.AddComponent<GameEntityComponent>().Init();
				await Game.Scene.GetComponent<GameSceneComponent>().EnterSceneAsync(SceneType.Init);
			}
			catch (Exception e)
			{
				Log.Error(e);
			}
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
			// Unlike Update and LateUpdate, this has no try/catch, so an exception here reaches
			// the caller.
			Game.EventSystem.Load();
		}

		public static void OnApplicationPause(bool pause)
		{
			// The null-conditional covers a Start that failed before GameSceneComponent was added.
			Game.Scene.GetComponent<GameSceneComponent>()?.OnApplicationPause(pause);
		}

		public static void OnApplicationQuit()
		{
			Game.Close();
		}
	}
}
