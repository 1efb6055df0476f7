/*
 * Startup sets up the main-thread context, registers the model assembly and adds the model
 * components, then loads and enters the hotfix. Each frame pumps queued continuations before the
 * hotfix and event-system updates, and quitting reaches the hotfix before Game.Close.
 */
using System;
using System.Threading;
using UnityEngine;

namespace ETModel
{
	/// <summary>
	/// The MonoBehaviour Unity starts on the "Global" GameObject: builds the model side, loads the
	/// hotfix assembly and hands over to ETHotfix.Init, then drives both every frame.
	/// </summary>
	public class Init : MonoBehaviour
	{
		private void Start()
		{
			this.StartAsync().Coroutine();
		}

		private async ETVoid StartAsync()
		{
			try
			{
				// This is set before any await, so continuations and posted network callbacks
				// resume on the main thread when Update pumps the context.
				SynchronizationContext.SetSynchronizationContext(OneThreadSynchronizationContext.Instance);
				DontDestroyOnLoad(this.gameObject);
				Game.EventSystem.Add(DLLType.Model, typeof(Init).Assembly);

				Game.Scene.AddComponent<TimerComponent>();
				Game.Scene.AddComponent<ResourcesComponent>();
				Game.Scene.AddComponent<GlobalConfigComponent>();
				Game.Scene.AddComponent<WebConfigComponent>();
				Game.Scene.AddComponent<NetOuterComponent>();
				Game.Scene.AddComponent<SessionComponent>();
				Game.Scene.AddComponent<PlatformPluginsComponent>();
				Game.Scene.AddComponent<FPSComponent>();

				// The hotfix assembly joins the event system before GotoHotfix, so its systems are
				// registered when its Start runs.
				Game.Hotfix.LoadHotfixAssembly();
				Game.EventSystem.Add(DLLType.Hotfix, Game.Hotfix.Assembly);
				Game.Hotfix.GotoHotfix();
			}
			catch (Exception e)
			{
				Log.Error(e);
			}
		}

		private void Update()
		{
			OneThreadSynchronizationContext.Instance.Update();
			Game.Hotfix.Update?.Invoke();
			Game.EventSystem.Update();
		}

		private void LateUpdate()
		{
			Game.Hotfix.LateUpdate?.Invoke();
			Game.EventSystem.LateUpdate();
		}

		private void OnApplicationPause(bool pause)
		{
			Game.Hotfix.OnApplicationPause?.Invoke(pause);
		}

		private void OnApplicationQuit()
		{
			Game.Hotfix.OnApplicationQuit?.Invoke();
			Game.Close();
		}
	}
}
