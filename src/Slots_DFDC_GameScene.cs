/*
 * Runs the Slots_DFDC game scene. Entry creates the main UI and its hidden panels, sets the gold
 * fly target, then awaits the helper's game entry and free-game reconnect request before marking
 * the table entered and finishing the loader. The room message handlers do nothing. A table change
 * keeps the existing UI, refreshes it and repeats the two server requests.
 */
namespace ETHotfix
{
	[ETModel.GameScene("Slots_DFDC_Game")]
	public class Slots_DFDC_GameScene: GameEntityScene
	{
		public override async ETModel.ETTask EnterSceneAsync(params object[] objs)
		{
			await base.EnterSceneAsync(objs);
			await EnterSceneAsync();
		}

		public override ETModel.ETTask LeaveSceneBeforeEnterOtherSceneAsync()
		{
			base.LeaveSceneBeforeEnterOtherSceneAsync();
			
			this.GameScene.RemoveAll();
			Game.Scene.RemoveComponent<FUIInGameToolComponent>();
			Game.Scene.RemoveComponent<FUISlots_DropGoodsComponent>();
			Game.Scene.GetComponent<MusicSoundComponent>().UnloadGameAudioResources();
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
		}
		
		public override void M2C_LZ_OverHandler(M2C_LZ_Over info)
		{
		}

		public override void M2C_Other_Enter_RoomHandler(M2C_Other_Enter_Room info)
		{
		}

		public override void M2C_Other_Leave_RoomHandler(M2C_Other_Leave_Room info)
		{
		}

		public override void M2C_SystemHandler(M2C_SysItem info)
		{
		}
		
		public override void ChangeTable(params object[] objs)
		{
			// Table change does not call base and clears nothing; it reuses the panels from the
			// first entry.
			EnterGameWithChangeTableAsync().Coroutine();
		}
		
		private async ETModel.ETTask EnterSceneAsync()
		{
			await EnterGameAsync();
		}

		private async ETModel.ETTask EnterGameAsync()
		{
			// 初始化界面
			this.GameScene.AddComponent<FUIDFDCMainComponent>(); // UI主界面
			this.GameScene.AddComponent<FUISlots_WinComponent>().Hide(); // 小玛
			this.GameScene.AddComponent<FUIDFDCJpMainComponent>().Hide(); // jp彩蛋
			this.GameScene.AddComponent<FUIDFDCHelpComponent>().Hide(); // 帮助
			this.GameScene.AddComponent<FUIDFDCJpWinComponent>().Hide(); // JP奖励界面
			this.GameScene.AddComponent<FUIAwardNoticeComponent>(); // 中奖通知UI组件
			this.GameScene.AddComponent<FUICollectKeyMainComponent>().Hide();

			Game.Scene.GetComponent<FUIChatComponent>().Init();

			// FUISlots_DropGoodsComponent is read from Game.Scene and is not added by this class,
			// so it must exist before entry.
			FlyGoldTransformComponent.Instance.SetPos( Game.Scene.GetComponent<FUISlots_DropGoodsComponent>().GetGoldScreenPos(),EPosType.FuiScreenPos);
			
			await SlotsDFDCHelper.EnterGameAsync();
			// Both server requests finish before the table is marked entered.
			await SlotsDFDCHelper.RequestReconnectFreeGameInfo();
			
			Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = true;

			await Game.Scene.GetComponent<LoaderComponent>().Finish();

			Game.EventSystem.Run("HideWaiting");
		}
		
		private async ETModel.ETTask EnterGameWithChangeTableAsync()
		{
			Game.Scene.GetComponent<FUIDFDCMainComponent>().ChangeTableRefreshInfo();
				
			await SlotsDFDCHelper.EnterGameAsync();
			await SlotsDFDCHelper.RequestReconnectFreeGameInfo();
			
			Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = true;
			// The table-change path removes the load UI where first entry finishes the loader.
			Game.Scene.RemoveComponent<FUIGameLoadComponent>();

			Game.EventSystem.Run("HideWaiting");
		}

		/// <summary>
		/// Removes the tool and drop-goods components, then hides each panel before removing it.
		/// </summary>
		private void ClearForPause()
		{
			Game.Scene.RemoveComponent<FUIInGameToolComponent>();
			Game.Scene.RemoveComponent<FUISlots_DropGoodsComponent>();

			Game.Scene.RemoveComponent<FUIDFDCMainComponent>(); // UI主界面
			Game.Scene.GetComponent<FUISlots_WinComponent>()?.Hide(); // 小玛
			Game.Scene.GetComponent<FUIDFDCJpMainComponent>()?.Hide(); // jp彩蛋
			Game.Scene.GetComponent<FUIDFDCJpWinComponent>()?.Hide(); // JP奖励界面
			Game.Scene.GetComponent<FUIDFDCHelpComponent>()?.Hide(); // 帮助
			Game.Scene.GetComponent<FUICollectKeyMainComponent>()?.Hide();

			Game.Scene.RemoveComponent<FUICollectKeyMainComponent>();
			Game.Scene.RemoveComponent<FUISlots_WinComponent>(); // 小玛
			Game.Scene.RemoveComponent<FUIDFDCJpMainComponent>(); // jp彩蛋
			Game.Scene.RemoveComponent<FUIDFDCJpWinComponent>(); // JP奖励界面
			Game.Scene.RemoveComponent<FUIAwardNoticeComponent>();
			Game.Scene.RemoveComponent<FUIDFDCHelpComponent>(); // 帮助
		}
	}
}
