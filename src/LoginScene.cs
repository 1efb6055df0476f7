/*
 * The login scene. Entering runs the game loader if needed, switches to the UI scene and removes
 * lobby-only views. It shows the login view, plays music and finishes the loader, then shows a
 * forced-update or maintenance dialog when the web config calls for one. Before another scene
 * enters, it removes the login view and hides any login subpanels that exist.
 */
using ETModel;
using System;
using UnityEngine;

namespace ETHotfix
{
	[GameScene(SceneType.Login)]
	public  class LoginScene : GameSceneBase
	{
		public override async ETTask EnterSceneAsync(params object[] objs)
		{
			Time.timeScale = 1f;
			await base.EnterSceneAsync(objs);
			await EnterSceneAsync();
		}

		public override ETTask LeaveSceneBeforeEnterOtherSceneAsync()
		{
			base.LeaveSceneBeforeEnterOtherSceneAsync();
			Game.Scene.RemoveComponent<FUILoginComponent>();
            // Each subpanel is hidden only if its component exists.
            Game.Scene.GetComponent<FUIPhoneLoginComponent>()?.Hide();
            Game.Scene.GetComponent<FUIForgotPasswordComponent>()?.Hide();
            Game.Scene.GetComponent<FUIRegisterAccountComponent>()?.Hide();
            Game.Scene.GetComponent<FUIIDLoginComponent>()?.Hide();
            Game.Scene.GetComponent<FUIQuestionVerifyComponent>()?.Hide();
            return ETTask.CompletedTask;
		}

		public override ETTask LeaveSceneAsync()
		{
			return base.LeaveSceneAsync();
		}

		async ETTask EnterSceneAsync()
		{
			
			if (!Game.Scene.GetComponent<LoaderComponent>().IsInitLoader())
			{
				var loader = Game.Scene.GetComponent<LoaderComponent>().EnterLoader(SceneType.Init);
				await GameScene.AddComponent<FUIGameLoadComponent, ILoader, String>(loader, SceneType.Login).LoadAsync();
			}
			await EnterUiSceneAsync();
			// Removes chat, top bar and notices left over from the lobby or room.
			Game.Scene.RemoveComponent<FUIMainChatCollectComponent>();
			Game.Scene.RemoveComponent<FUILobbyTopComponent>();
			Game.Scene.RemoveComponent<FUIAwardNoticeComponent>();
			Game.Scene.RemoveComponent<FUIScrollNoticeComponent>();
			GameScene.AddComponent<FUILoginComponent>();
			MusicSoundComponent.Instance.PlayMusic("bg_music_main");
			await Game.Scene.GetComponent<LoaderComponent>().Finish();
			
			//版本更新
			if (WebConfigComponent.Instance.WebConfig.UpdateState == 1)
			{
				FUIDialogComponent.Instance.ShowCancelSure(DialogLanguageId.FindNewVersion, () => 
				{ 
					// With UpdateState 1, this callback re-checks the state and quits.
					if (WebConfigComponent.Instance.WebConfig.UpdateState == 1)
					{
						ApplicationHelper.Quit();
					} 
				}, () => 
				{ 
					// This callback opens the store URL, then quits.
					ApplicationHelper.OpenUrl(WebConfigComponent.Instance.WebConfig.AppStoreUrl);
					ApplicationHelper.Quit();
				});
			}
			else if (WebConfigComponent.Instance.WebConfig.IsMaintenance)
			{
				FUIDialogComponent.Instance.ShowOnlySure(DialogLanguageId.GameMaintainContent(WebConfigComponent.Instance.WebConfig.MaintenanceContent), null);
			}
		}
	}
}
