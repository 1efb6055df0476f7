using ETModel;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace ETHotfix
{
	/// <summary>
	/// Base for each scene state that GameSceneComponent creates and switches between. It lazily
	/// caches GameSceneComponent and GameScene. It records the scene's type in Awake and publishes
	/// it as current in EnterSceneAsync. Leaving before another scene enters stops sounds and
	/// resets popups. Subclasses override the enter and leave hooks, and the default message
	/// handlers and queries do nothing or return false.
	/// </summary>
	public abstract class GameSceneBase
	{
		public string gameSceneType;

		private GameSceneComponent sceneComponent;

		protected GameSceneComponent SceneComponent
		{
			get
			{
				if (sceneComponent == null)
				{
					sceneComponent = Game.Scene.GetComponent<GameSceneComponent>();
				}
				return sceneComponent;
			}
		}

		private GameScene gameScene;

		protected GameScene GameScene
		{
			get
			{
				if (gameScene == null)
				{
					gameScene = Game.Scene.GetComponent<GameScene>();
				}
				return gameScene;
			}
		}

		public virtual void Awake(string gameSceneType)
		{
			this.gameSceneType = gameSceneType;
		}

		/// <summary>
		/// Overrides must call this so that CurrentGameScene names the scene being entered.
		/// </summary>
		public virtual async ETTask EnterSceneAsync(params object[] objs)
		{
			SceneComponent.CurrentGameScene = gameSceneType;
		}

		/// <summary>
		/// Runs before the next scene's enter, so looped sounds and game music are stopped and the
		/// popup window state is reset first.
		/// </summary>
		public virtual ETTask LeaveSceneBeforeEnterOtherSceneAsync()
		{
			MusicSoundComponent.Instance.StopAllLoopSound();
			MusicSoundComponent.Instance.StopGameMusic();
			Game.Scene.GetComponent<ActivePopupWindowComponent>().ResetActivePopupWindow();
			return ETTask.CompletedTask;
		}

		public virtual ETTask LeaveSceneAfterEnterOtherSceneAsync()
		{
			return ETTask.CompletedTask;
		}

		public virtual ETTask LeaveSceneAsync()
		{
			return ETTask.CompletedTask;
		}

		public virtual void OnApplicationPause(bool pause)
		{

		}

		public virtual void ChangeTable(params object[] objs)
		{
			// Stops all sound if MusicSoundComponent has an instance.
			MusicSoundComponent.Instance?.StopAllSound();
		}

		public virtual void Clear()
		{

		}

		/// <summary>
		/// Loads the ui bundle and changes scene only when the active Unity scene is not already
		/// the UI scene. The using block disposes SceneChangeComponent after the change completes.
		/// </summary>
		public async ETTask EnterUiSceneAsync()
		{
			if (SceneManager.GetActiveScene().name != SceneType.Ui)
			{
				await GameScene.LoadBundleAsync("ui.unity3d");
				using (SceneChangeComponent sceneChangeComponent = Game.Scene.AddComponent<SceneChangeComponent>())
				{
					await sceneChangeComponent.ChangeSceneAsync(SceneType.Ui);
				}
			}
		}

		public virtual void EnterSceneFinished() { }


		public virtual void M2C_LZ_OverHandler(M2C_LZ_Over info)
        {

        }

		public virtual bool isNewBridGame()
		{
			return false;
		}
		public virtual bool isNewBridGameContainHw()
		{
			return false;
		}
	}
}
