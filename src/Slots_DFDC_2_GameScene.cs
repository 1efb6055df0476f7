/*
 * Runs the Slots_DFDC_2 game scene. Entry creates the main UI, its hidden panels and the novice
 * guide, sets the gold fly target, then awaits the helper's game entry and free-game reconnect
 * request before marking the table entered, finishing the loader, setting guide state and showing
 * the icon table. The room message handlers and BaiKe do nothing. A table change keeps the
 * existing UI, refreshes it and repeats the two server requests.
 */
namespace ETHotfix
{
	[ETModel.GameScene("Slots_DFDC_2_Game")]
	public class Slots_DFDC_2_GameScene: GameEntityScene
	{
		public override async ETModel.ETTask EnterSceneAsync(params object[] objs)
		{
			await base.EnterSceneAsync(objs);
			await EnterSceneAsync();
		}

		public override ETModel.ETTask LeaveSceneBeforeEnterOtherSceneAsync()
		{
			base.LeaveSceneBeforeEnterOtherSceneAsync();
			
			// Besides the scene's own components, the tool and drop-goods components held on
			// Game.Scene are removed.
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
		
		public override void BaiKe()
		{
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
		
		private async ETModel.ETTask EnterSceneAsync()
		{
			await EnterGameAsync();
		}
		
		public override void ChangeTable(params object[] objs)
		{
			// Table change does not call base and clears nothing; it reuses the panels from the
			// first entry.
			EnterGameWithChangeTableAsync().Coroutine();
		}

		private async ETModel.ETTask EnterGameAsync()
		{
			this.GameScene.AddComponent<FUIDFDC_2MainComponent>(); // UI主界面
			this.GameScene.AddComponent<FUIDFDC_2EmasComponent>().Hide(); // 图标表expose
			this.GameScene.AddComponent<FUISlots_WinComponent>().Hide(); // 小玛
			this.GameScene.AddComponent<FUIDFDC_2JpMainComponent>().Hide(); // jp彩蛋
			this.GameScene.AddComponent<FUIDFDC_2HelpComponent>().Hide(); // 帮助
			this.GameScene.AddComponent<FUIDFDC_2WuLianComponent>().Hide(); // 无联界面
			this.GameScene.AddComponent<FUIDFDC_2JpWinComponent>().Hide(); // JP奖励界面
			this.GameScene.AddComponent<FUIAwardNoticeComponent>(); // 中奖通知UI组件
			// The guide is keyed by this scene's name.
			this.GameScene.AddComponent<FUINoviceGuideComponent,string>("Slots_DFDC_2_Game");	//	新手引导
			this.GameScene.AddComponent<FUINoviceDialogComponent>()?.Hide();	// 新手引导对话框
			this.GameScene.AddComponent<FUICollectKeyMainComponent>().Hide();

			Game.Scene.GetComponent<FUIChatComponent>().Init();

			// FUISlots_DropGoodsComponent is read from Game.Scene and is not added by this class,
			// so it must exist before entry.
			FlyGoldTransformComponent.Instance.SetPos( Game.Scene.GetComponent<FUISlots_DropGoodsComponent>().GetGoldScreenPos(),EPosType.FuiScreenPos);
			
			await SlotsDFDC_2Helper.EnterGameAsync();
			// The free-game reconnect request runs after the entry request; both finish before the
			// table is marked entered.
			await SlotsDFDC_2Helper.RequestReconnectFreeGameInfo();
			
			Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = true;

			await Game.Scene.GetComponent<LoaderComponent>().Finish();
			
			SlotsNoviceGuideHelper.InitState();

			// The icon table is shown only after the loader finishes and the guide state is set.
			this.GameScene.GetComponent<FUIDFDC_2MainComponent>().ShowEmas();
			
			Game.EventSystem.Run("HideWaiting");
		}
		
		private async ETModel.ETTask EnterGameWithChangeTableAsync()
		{
			Game.Scene.GetComponent<FUIDFDC_2MainComponent>().ChangeTableRefreshInfo();
			
			await SlotsDFDC_2Helper.EnterGameAsync();
			await SlotsDFDC_2Helper.RequestReconnectFreeGameInfo();
			
			Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = true;
			// The table-change path removes the load UI where first entry finishes the loader.
			Game.Scene.RemoveComponent<FUIGameLoadComponent>();
			
			SlotsNoviceGuideHelper.InitState();
			Game.EventSystem.Run("HideWaiting");
		}

		/// <summary>
		/// Hides each panel first, then removes it.
		/// </summary>
		private void ClearForPause()
		{
			Game.Scene.RemoveComponent<FUIInGameToolComponent>();

			Game.Scene.RemoveComponent<FUIDFDC_2MainComponent>(); // UI主界面
			Game.Scene.GetComponent<FUIDFDC_2EmasComponent>()?.Hide(); // 图标表expose
			Game.Scene.GetComponent<FUISlots_WinComponent>()?.Hide(); // 小玛
			Game.Scene.GetComponent<FUIDFDC_2JpMainComponent>()?.Hide(); // jp彩蛋
			Game.Scene.GetComponent<FUIDFDC_2JpWinComponent>()?.Hide(); // JP奖励界面
			Game.Scene.GetComponent<FUIDFDC_2HelpComponent>()?.Hide(); // 帮助
			Game.Scene.GetComponent<FUIDFDC_2WuLianComponent>()?.Hide();

			Game.Scene.RemoveComponent<FUISlots_WinComponent>(); // 小玛
			Game.Scene.RemoveComponent<FUIDFDC_2JpMainComponent>(); // jp彩蛋
			Game.Scene.RemoveComponent<FUIDFDC_2JpWinComponent>(); // JP奖励界面
			Game.Scene.RemoveComponent<FUIAwardNoticeComponent>();
			Game.Scene.RemoveComponent<FUIDFDC_2HelpComponent>(); // 帮助
			Game.Scene.RemoveComponent<FUIDFDC_2EmasComponent>(); // 图标表expose
			Game.Scene.RemoveComponent<FUIDFDC_2WuLianComponent>();
			Game.Scene.RemoveComponent<FUINoviceGuideComponent>();	//	新手引导
			Game.Scene.RemoveComponent<FUINoviceDialogComponent>();	// 新手引导对话框
		}
	}
}
