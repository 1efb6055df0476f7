/*
 * The lobby scene. Entering runs the game loader if needed and switches to the UI scene. It
 * rebuilds notices, creates or reloads the lobby and chat views, finishes the loader, then queries
 * the server and starts lobby requests. Once another scene has entered, the lobby views are
 * removed. Leaving goes to Login.
 */
using ETModel;
using System;
using UnityEngine;

namespace ETHotfix
{
	[GameScene(SceneType.Lobby)]
	public class LobbyScene : GameSceneBase
	{
		public override async ETTask EnterSceneAsync(params object[] objs)
		{
			Time.timeScale = 1f;
			await base.EnterSceneAsync(objs);
			await EnterSceneAsync();
		}

		public override ETTask LeaveSceneBeforeEnterOtherSceneAsync()
		{
			return base.LeaveSceneBeforeEnterOtherSceneAsync();
		}

		public override ETTask LeaveSceneAfterEnterOtherSceneAsync()
		{
			Game.Scene.RemoveComponent<FUILobbyComponent>();
			// The mask component is removed only if present.
			if (Game.Scene.GetComponent<FUILobbyMaskComponent>() != null)
			{
				Game.Scene.RemoveComponent<FUILobbyMaskComponent>();
			}
			return base.LeaveSceneAfterEnterOtherSceneAsync();
		}

		public override ETTask LeaveSceneAsync()
		{
			base.LeaveSceneAsync();
			// The base hook does nothing. Entering Login runs this scene's before-leave and
			// after-leave hooks through GameSceneComponent.
			return SceneComponent.EnterSceneAsync(SceneType.Login);
		}

		async ETTask EnterSceneAsync()
		{
			// The game load screen runs only when the loader has not yet been initialized.
			if (!Game.Scene.GetComponent<LoaderComponent>().IsInitLoader())
			{
				var loader = Game.Scene.GetComponent<LoaderComponent>().EnterLoader(SceneType.Init);
				await GameScene.AddComponent<FUIGameLoadComponent, ILoader, String>(loader, SceneType.Lobby).LoadAsync();
			}

			await EnterUiSceneAsync();

			FUILobbyComponent fuiLobby = GameScene.GetComponent<FUILobbyComponent>();
			FUIAwardNoticeComponent fuiAwardNotice= GameScene.GetComponent<FUIAwardNoticeComponent>();
			FUIMainChatCollectComponent fuiMainChatCollect = GameScene.GetComponent<FUIMainChatCollectComponent>();
			// Existing scroll and award notices are removed here and added again later, so each
			// entry gets new instances.
			if (GameScene.GetComponent<FUIScrollNoticeComponent>() != null)
			{
				Game.Scene.RemoveComponent<FUIScrollNoticeComponent>();
			}
			if (fuiAwardNotice != null)
			{
				Game.Scene.RemoveComponent<FUIAwardNoticeComponent>();
			}

			// Lobby and chat views are reused and reloaded if they survived a previous visit.
			if (fuiLobby == null)
			{
				GameScene.AddComponent<FUILobbyComponent>();
			}
			else
			{
				fuiLobby.Reload();
			}

            
			if (fuiMainChatCollect == null)
			{
				GameScene.AddComponent<FUIMainChatCollectComponent>();
			}
			else
            {
				fuiMainChatCollect.Reload();
			}
			Game.Scene.GetComponent<FUIChatComponent>().Init(false);
			Game.Scene.GetComponent<FUIMainChatCollectComponent>()?.SetPos(SceneType.Lobby);
			GameScene.AddComponent<FUIScrollNoticeComponent>();
			// Points the flying-gold effect at the lobby top bar's gold position.
			FlyGoldTransformComponent.Instance.SetPos(Game.Scene.GetComponent<FUILobbyTopComponent>().GetGoldScreenPos(), EPosType.FuiScreenPos);
			MusicHelper.PlayMainMusicEnterLobby();
			await Game.Scene.GetComponent<LoaderComponent>().Finish();

			// Awaited only after the loader finishes. The reply is stored before the award notice,
			// popups and follow-up requests below.
			UserInfoComponent.Instance.EnterLobbyQuery = (MH2C_EnterLobby_Query)await SessionComponent.Instance.Session.Call(new C2MH_EnterLobby_Query());

			GameScene.AddComponent<FUIAwardNoticeComponent>();
			Game.Scene.GetComponent<ActivePopupWindowComponent>().Execute();
			Game.Scene.GetComponent<RedDotComponent>().RequestAllRedDot();
			GiveGiftHelper.RequestPlayerInfo_EnterLobby();
			// Called without await, so entry does not wait for the discount info.
			ScrollNoticeHelper.RequestDiscountGiftBagInfoAsync();
		}
	}
}
