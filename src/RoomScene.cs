/*
 * The room scene. Entering runs the game loader and fetches user info when needed, switches to the
 * UI scene and rebuilds notices. It creates or reloads the room and chat views, aims the flying
 * gold and releases RoomTableComponent's Tcs. Then it plays music, finishes the loader, adds the
 * award notice, removes the lobby top bar and may show a timeout dialog. Once another scene has
 * entered, the room view is removed and the tables are cleared. Leaving calls
 * RoomHelper.LeaveRoomAsync.
 */
using ETModel;
using System;
using UnityEngine;

namespace ETHotfix
{
	[GameScene(SceneType.Room)]
	public class RoomScene: GameSceneBase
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
			Game.Scene.RemoveComponent<FUIRoomComponent>();
			// Clears the table state only after the next scene has already entered.
			Game.Scene.GetComponent<RoomTableComponent>().Clear();
			return base.LeaveSceneAfterEnterOtherSceneAsync();
		}

		public override void M2C_LZ_OverHandler(M2C_LZ_Over info)
        {
			// Passes the message's player, table and position to RoomTableComponent.
			Game.Scene.GetComponent<RoomTableComponent>().KeepTableOver(info.PlayerId, info.TableId, info.Pos);
		}

		public override ETTask LeaveSceneAsync()
		{
			base.LeaveSceneAsync();
			// The base hook completes immediately, so the returned task is the room-leave request.
			return RoomHelper.LeaveRoomAsync();
		}

		async ETTask EnterSceneAsync()
		{
			// The loader screen and the user info fetch run only when the loader has not yet been
			// initialized.
			if (!Game.Scene.GetComponent<LoaderComponent>().IsInitLoader())
			{
				var loader = Game.Scene.GetComponent<LoaderComponent>().EnterLoader(SceneType.Init);
				await GameScene.AddComponent<FUIGameLoadComponent, ILoader, String>(loader, SceneType.Room).LoadAsync();
				var userInfo = (G2C_UserInfo)await SessionComponent.Instance.Session.Call(new C2G_UserInfo());
				// A failed reply is logged, but its Info is still stored on the next line.
				if (userInfo.Error!=ErrorCode.ERR_Success) 
				{ Log.Error("获取用户信息失败G2C_UserInfo："+ userInfo.Error.ToString()); }
				UserInfoComponent.Instance.UserInfo = userInfo.Info;
			}
			await EnterUiSceneAsync();

			FUIRoomComponent fuiRoom = GameScene.GetComponent<FUIRoomComponent>();
			FUIMainChatCollectComponent fuiMainChatCollect = GameScene.GetComponent<FUIMainChatCollectComponent>();
			FUIAwardNoticeComponent fuiAwardNotice = GameScene.GetComponent<FUIAwardNoticeComponent>();
			FUIScrollNoticeComponent fuiScrollNotice = GameScene.GetComponent<FUIScrollNoticeComponent>();
			FUILobbyTopComponent lobbyTopComponent = GameScene.GetComponent<FUILobbyTopComponent>();
			if (fuiAwardNotice != null)
			{
				Game.Scene.RemoveComponent<FUIAwardNoticeComponent>();
			}
			if (fuiScrollNotice != null)
			{
				Game.Scene.RemoveComponent<FUIScrollNoticeComponent>();
			}
			// The room view is kept in fuiRoom because its gold position is read below.
			if (fuiRoom == null)
			{
				fuiRoom = GameScene.AddComponent<FUIRoomComponent>();
			}
			else
			{
				fuiRoom.Reload();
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
			Game.Scene.GetComponent<FUIMainChatCollectComponent>().SetPos(SceneType.Room);
			FlyGoldTransformComponent.Instance.SetPos(fuiRoom.GetGoldScreenPos(), EPosType.FuiScreenPos);
			// Completed only after the room and chat views exist, which releases anything awaiting
			// this Tcs.
			Game.Scene.GetComponent<RoomTableComponent>().Tcs.SetResult();
			MusicHelper.PlayMainMusicEnterRoom();
			await Game.Scene.GetComponent<LoaderComponent>().Finish();
			GameScene.AddComponent<FUIAwardNoticeComponent>();
			// The lobby top bar is removed only after the loader finishes.
			if (lobbyTopComponent != null)
			{
				Game.Scene.RemoveComponent<FUILobbyTopComponent>();
			}
			// Checked last, so the timeout dialog appears over the finished room view.
			if (RoomHelper.IsTimeoutLeaveGame)
			{
				FUIDialogComponent.Instance.ShowOnlySure(DialogLanguageId.TimeOut, null);
			}
		}
	}
}
