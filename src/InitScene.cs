/*
 * The first scene entered. It resets time scale and loads the UI scene. It starts auto-login,
 * loads the InitLoad package and runs the init loader. Then it signals that init is done and, if
 * auto-login reports failure, enters Login.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[GameScene(SceneType.Init)]
	public  class InitScene: GameSceneBase
	{
		public override async ETTask EnterSceneAsync(params object[] objs)
		{
			Time.timeScale = 1f;
			await base.EnterSceneAsync(objs);
			await EnterSceneAsync();
		}

		public override ETTask LeaveSceneBeforeEnterOtherSceneAsync()
		{
			// Base stops sounds and resets popups and completes synchronously; the downloader UI
			// is then removed.
			base.LeaveSceneBeforeEnterOtherSceneAsync();
			Game.Scene.RemoveComponent<FUIDownloaderComponent>();
			return ETTask.CompletedTask;
		}

		public override ETTask LeaveSceneAsync()
		{
			return base.LeaveSceneAsync();
		}

		async ETTask EnterSceneAsync()
		{
			await EnterUiSceneAsync();

			// A fresh completion source is created before AutoLogin starts and is set only after
			// the loader finishes.
			LoginHelper.InitTcs = new ETTaskCompletionSource();
			Game.Scene.GetComponent<LoginSdkComponent>().AutoLogin();

			await GameScene.AddFixedPackageAsync("InitLoad");

			LoaderBase loader = Game.Scene.GetComponent<LoaderComponent>().EnterLoader(SceneType.Init);
			await GameScene.AddComponent<FUIInitLoadComponent, ILoader>(loader).LoadAsync();
			LoginHelper.InitTcs.SetResult();
			//判斷是否自動登陸成功
			if (! await LoginHelper.AutoLoginTcs.Task)
			{
				await SceneComponent.EnterSceneAsync(SceneType.Login);
			}
		}
	}
}
