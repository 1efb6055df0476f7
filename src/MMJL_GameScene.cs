/*
 * Runs the MMJL game scene. Entry builds the main view, chat, cup, history and help panels, awaits
 * MMJLHelper's server entry, then sets the table-entered flag that gates the room message handlers
 * and finishes the loader. On pause it records the main view's round end time; on resume it
 * compares that with server time and, if the round ended more than ten seconds ago, clears the UI
 * and enters again. A table change clears and re-enters, then restores the in-game tool panels.
 */
using UnityEngine;

namespace ETHotfix
{
	[ETModel.GameScene("MMJL_Game")]
	public class MMJL_GameScene : GameEntityScene
	{
		/// <summary>
		/// Round end in server UTC ticks, saved on pause; 0 means no main view existed at pause and
		/// turns off the resume check.
		/// </summary>
		private long endTime;

		public override async ETModel.ETTask EnterSceneAsync(params object[] objs)
		{
			await base.EnterSceneAsync(objs);
			await EnterSceneAsync();
		}

		public override ETModel.ETTask LeaveSceneBeforeEnterOtherSceneAsync()
		{
			base.LeaveSceneBeforeEnterOtherSceneAsync();
			
			this.GameScene.RemoveAll();
			Game.Scene.GetComponent<MusicSoundComponent>().UnloadGameAudioResources();
			// Entry lowers music to 0.3; leaving restores full volume.
			MusicSoundComponent.Instance.SetMusicVolume(1);

			return ETModel.ETTask.CompletedTask;
		}

		public override ETModel.ETTask LeaveSceneAsync()
		{
			base.LeaveSceneAsync();
			return RoomHelper.EnterRoomAsync();
		}

		public override void OnApplicationPause(bool pause)
		{
			base.OnApplicationPause(pause);

			if (pause)
			{
				if (this.GameScene.GetComponent<FUIMainViewComponent>() != null)
				{
					endTime = this.GameScene.GetComponent<FUIMainViewComponent>().EndTime;
				}
				else
				{
					endTime = 0;
				}
			}
			else
			{
				if (!RoomHelper.IsTimeoutLeaveGame && endTime != 0)
				{
					// True only when server time is more than ten whole seconds past endTime.
					if (GetDiffTime() < -10)
					{
						Log.Info("超时，重置mmjl");
						ClearForPause();
						EnterGameAsync().Coroutine();
					}
				}
			}
		}
		
		public override void ChangeTable(params object[] objs)
		{
			base.ChangeTable(objs);
			ClearForPause();
			EnterGameWithChangeTableAsync().Coroutine();
		}

		public int GetDiffTime()
		{
			long currentTime = Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks();
			// Ticks over 10,000,000 give seconds: endTime 150,000,000 and current 300,000,000 give
			// -15, which triggers a reset; integer division rounds toward zero, so 10.9 seconds
			// late gives -10 and no reset.
			return (int) ((endTime - currentTime) / 10000000);
		}

		public override void BaiKe()
		{
			base.BaiKe();
			
			FUIMmjlHelpComponent fuiMmjlHelpComponent = Game.Scene.GetComponent<FUIMmjlHelpComponent>();
			fuiMmjlHelpComponent?.Show();
		}

		public override void M2C_SystemHandler(M2C_SysItem info)
		{
			if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished)
			{
				// The main view gets a clone of the message.
				Game.Scene.GetComponent<FUIMainViewComponent>()?.UpdateOtherPlayerExtraGold(MessageHelper.Clone(info));
			}
		}

		public override void M2C_Other_Leave_RoomHandler(M2C_Other_Leave_Room info)
		{
			if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished)
			{
				Game.Scene.GetComponent<FUIMainViewComponent>()?.Leave(info.Pos, info.BLJ);
				Game.Scene.GetComponent<FUIMMJL_RoomChatComponent>().Level(info.Pos,info.BLJ);
			}
			
		}

		public override void M2C_Other_Enter_RoomHandler(M2C_Other_Enter_Room info)
		{
			if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished)
			{
				Game.Scene.GetComponent<FUIMainViewComponent>()?.Join(info.Pos, info.ShowInfo);
				Game.Scene.GetComponent<FUIMMJL_RoomChatComponent>().Join(info.Pos, info.ShowInfo.Id);
			}
		}

		public override void M2C_LZ_OverHandler(M2C_LZ_Over info)
		{
			if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished)
			{
				Game.Scene.GetComponent<FUIMainViewComponent>()?.Leave(info.Pos,false);
				Game.Scene.GetComponent<FUIMMJL_RoomChatComponent>().Level(info.Pos,false);
			}
		}

		private async ETModel.ETTask EnterSceneAsync()
		{
			await EnterGameAsync();
			// The tool package loads without being awaited, only on first entry; the table-change
			// path adds the same two panels without loading it.
			InGameToolAsync().Coroutine();
		}

		protected async ETModel.ETVoid InGameToolAsync()
		{
			await this.GameScene.AddPackageAsync("InGameTool");
			
			this.GameScene.AddComponent<FUIInGameToolComponent>();
			this.GameScene.AddComponent<FUIInGameInfoComponent>();
		}

		private async ETModel.ETTask EnterGameWithChangeTableAsync()
		{
			await EnterGameAsync();

			this.GameScene.AddComponent<FUIInGameToolComponent>();
			this.GameScene.AddComponent<FUIInGameInfoComponent>();
			Game.Scene.RemoveComponent<FUIGameLoadComponent>();
		}
		
		private async ETModel.ETTask EnterGameAsync()
		{
			MusicSoundComponent.Instance.SetMusicVolume(0.3f);
			
			this.GameScene.AddComponent<FUIMainViewComponent>(); // UI主界面
			this.GameScene.AddComponent<FUIMMJL_RoomChatComponent>();
			this.GameScene.AddComponent<FUIMmjlRunCupComponent>().Hide(); // UI主界面 走奥运
			this.GameScene.AddComponent<FUIMmjlHistoryViewComponent>().Hide(); // UI主界面 历史记录
			this.GameScene.AddComponent<FUIMmjlHelpComponent>().Hide(); // 帮助界面

			Game.Scene.GetComponent<FUIChatComponent>().Init(true);

			await MMJLHelper.EnterGameAsync();

			// Set after the server entry returns, so the handlers above start acting from here on.
			Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = true;

			await Game.Scene.GetComponent<LoaderComponent>().Finish();
			// The gold fly target comes from the main view, in FUI screen coordinates, after the
			// loader finishes.
			FlyGoldTransformComponent.Instance.SetPos( (Vector3)Game.Scene.GetComponent<FUIMainViewComponent>().GetGoldScreenPos(),EPosType.FuiScreenPos);
			Game.EventSystem.Run("HideWaiting");
		}

		private void ClearForPause()
		{
			// The roulette is reset before the main view it sits in is removed.
			this.GameScene.GetComponent<RouletteComponent>()?.Init(); // 小老虎机
			
			Game.Scene.RemoveComponent<FUIMainViewComponent>(); // UI主界面
			Game.Scene.RemoveComponent<FUIMMJL_RoomChatComponent>();
			// Each panel is hidden first, then removed below.
			Game.Scene.GetComponent<FUIMmjlRunCupComponent>()?.Hide(); // UI主界面 走奥运
			Game.Scene.GetComponent<FUIMmjlHistoryViewComponent>()?.Hide(); // UI主界面 历史记录
			Game.Scene.GetComponent<FUIMmjlHelpComponent>()?.Hide(); // 帮助界面

			Game.Scene.RemoveComponent<FUIMmjlRunCupComponent>(); // UI主界面 走奥运
			Game.Scene.RemoveComponent<FUIMmjlHistoryViewComponent>(); // UI主界面 历史记录
			Game.Scene.RemoveComponent<FUIAwardNoticeComponent>();
			Game.Scene.RemoveComponent<FUIMmjlHelpComponent>(); // 帮助界面
			Game.Scene.RemoveComponent<FUIInGameToolComponent>();
			Game.Scene.RemoveComponent<FUIInGameInfoComponent>();
		}
	}
}
