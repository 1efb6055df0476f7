/*
 * Runs the Fish_SSS game scene. Entry loads the shared fish packages and bundles, then
 * EnterGameAsync builds the per-table components, awaits the server entry through FishHelper, and
 * only then marks the table entered and sets up coins, scores, cannon and input.
 * RoomTableComponent.IsEnterTableFinished is shared state that gates every room message handler
 * here, so joins, leaves and score changes are dropped while it is false. Pause and table change
 * both tear the table down with ClearForPause and rerun EnterGameAsync under a fresh
 * CancellationTokenSource. Leaving removes all components and bundles and returns to the room.
 */
using System;
using System.Threading;
using ETModel;

namespace ETHotfix
{
	[ETModel.GameScene("Fish_SSS_Game")]
	public class Fish_SSS_GameScene : GameEntityScene
	{
		/// <summary>
		/// Seat index taken from objs[0] on entry and on table change, cast to EPlayerPosition for
		/// the player list, the chat and the gold fly target.
		/// </summary>
		private int pos;
		/// <summary>
		/// Owned by the scene and replaced each time an entry starts; its cancelled state is also
		/// what resume checks before rebuilding.
		/// </summary>
		private CancellationTokenSource cancellationTokenSource;

		public override async ETModel.ETTask EnterSceneAsync(params object[] objs)
		{
			await base.EnterSceneAsync(objs);
			// objs[0] must be a boxed int, because unboxing any other type throws, and an empty
			// objs throws before the scene loads.
			pos = (int) objs[0];
			await EnterScene();
		}

		public override ETModel.ETTask LeaveSceneBeforeEnterOtherSceneAsync()
		{
			base.LeaveSceneBeforeEnterOtherSceneAsync();
			// 删除所有组件
			this.GameScene.RemoveAllComponent();
			Game.Scene.RemoveComponent<FishPrefabManagerComponent>();
			this.GameScene.UnloadAllBundles();
			Game.Scene.GetComponent<MusicSoundComponent>().UnloadGameAudioResources();
			return ETModel.ETTask.CompletedTask;
		}

		public override ETModel.ETTask LeaveSceneAsync()
		{
			// The AI component exists only after LoadBaikeAsync, hence the null check before
			// stopping it.
			Game.Scene.GetComponent<FUIFish_AIComponent>()?.StopAi();
			base.LeaveSceneAsync();
			return RoomHelper.EnterRoomAsync();
		}

		public override void OnApplicationPause(bool pause)
		{
			base.OnApplicationPause(pause);

			if (pause)
			{
				// Auto-fire, speed and fish lock are switched off so none of them carries over
				// into the rebuilt table.
				Game.Scene.GetComponent<FUIFish_AIComponent>()?.StopAi();
				FishHelper.AutoFire(false);
				FishHelper.Speed(false);
				FishHelper.CloseLockFish();

				// The hide message for the Huoniaogong bullets is sent only when a table was fully
				// entered.
				if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished)
				{
					Game.Scene.GetComponent<TransmitMessageComponent>().Send(JsonHelper.ToJson(new HideHuoniaogongTransmit()));
				}

				// Cancelling lets an EnterGameAsync still awaiting the server skip the final
				// setup, and the flag reset makes table messages be ignored until the next entry
				// finishes, which resume starts.
				cancellationTokenSource?.Cancel();
				Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = false;
			}
			else
			{
				// Rebuild on resume only if the game had finished loading (progress 100), no
				// timeout leave is pending and the pause cancelled an entry; otherwise the normal
				// load or leave path handles it.
				if (!RoomHelper.IsTimeoutLeaveGame && Game.Scene.GetComponent<LoaderComponent>().Progress == 100 && cancellationTokenSource?.IsCancellationRequested == true)
				{
					ClearForPause();
					cancellationTokenSource = new CancellationTokenSource();
					// isForPause true skips LoaderComponent.Finish, since the loader already
					// reached 100 on first entry.
					EnterGameAsync(cancellationTokenSource.Token,true).Coroutine();
				}
			}
		}
		
		public override void ChangeTable(params object[] objs)
		{
			base.ChangeTable();
			
			// Seats 0 to 3 each get a leave event, clearing every other player before the new
			// table fills them.
			for (int n = 0; n < 4; n++)
			{
				Game.EventSystem.Run("Fish_OtherPlayer_Leave", (EPlayerPosition) n);
			}
			
			pos = (int) objs[0];
			
			ClearForPause();
			cancellationTokenSource = new CancellationTokenSource();
			// isChangeTable true makes the entry remove the FUIGameLoadComponent once the server
			// entry returns.
			EnterGameAsync(cancellationTokenSource.Token,true,true).Coroutine();
		}

		protected override async ETModel.ETVoid LoadBaikeAsync()
		{
			await this.GameScene.AddPackageAsync("fish_sss/SssBaiKe");
			this.GameScene.AddComponent<AiComponent>();
			// The AI panel is created hidden and is only stopped, not shown, by this scene.
			this.GameScene.AddComponent<FUIFish_AIComponent>().Hide();
		}
		
		public override void BaiKe()
		{
			base.BaiKe();
			FUISssBaiKeComponent sssBaiKeComponent = this.GameScene.GetComponent<FUISssBaiKeComponent>();
			// The help panel is created on first open and reused on later opens.
			if (sssBaiKeComponent == null)
			{
				sssBaiKeComponent = this.GameScene.AddComponent<FUISssBaiKeComponent>();
			}
			sssBaiKeComponent.Show();
		}
		
		public override void M2C_SystemHandler(M2C_SysItem info)
		{
			if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished)
			{
				Player player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerById(info.PlayerId);
				// A score change applies only to a known player in the Work state; an unknown
				// PlayerId gives null and is ignored.
				if (player != null && player.PlayerState == EPlayerState.Work)
				{
					player.AddScore(info.DiffValue);
				}
			}
		}

		public override void M2C_Other_Leave_RoomHandler(M2C_Other_Leave_Room info)
		{
			if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished)
			{
				// The BLJ flag from the message goes to both the player list and the chat panel.
				Game.Scene.GetComponent<PlayerComponent>().Leave(info.Pos, info.BLJ);
				this.GameScene.GetComponent<FUIFishRoomChatComponent>().Level((EPlayerPosition)info.Pos, info.BLJ);
			}

		}

		public override void M2C_Other_Enter_RoomHandler(M2C_Other_Enter_Room info)
		{
			if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished)
			{
				Game.Scene.GetComponent<PlayerComponent>()
						.Join(info.Pos, info.PlayerId, info.ShowInfo.Name, info.ShowInfo.FGold,
							info.Yumao, info.ShowInfo.Pic, info.Nb1Pb, (int) info.ShowInfo.PlayerType, info.ShowInfo.Vip, (int)info.ShowInfo.PlayerState, info.ShowInfo.HeadFrame);
				this.GameScene.GetComponent<FUIFishRoomChatComponent>().Join((EPlayerPosition)info.Pos, info.PlayerId);
			}

		}

		// 旁观玩家离开房间
		public override void M2C_LZ_OverHandler(M2C_LZ_Over info)
		{
			if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished)
			{
				// Spectator leave always passes false where the normal leave passes BLJ.
				Game.Scene.GetComponent<PlayerComponent>().Leave(info.Pos, false);
				this.GameScene.GetComponent<FUIFishRoomChatComponent>().Level((EPlayerPosition)info.Pos, false);
			}
		}

		private async ETModel.ETTask EnterScene()
		{
			// A pause while the packages load has no entry to cancel and resume rebuilds nothing.
			cancellationTokenSource = null;
			
			this.GameScene.AddComponent<FishConfigComponent>();
			this.GameScene.AddComponent<TransmitMessageComponent>();

			// Both packages and both bundles are awaited in order before the first entry starts.
			await this.GameScene.AddPackageAsync("fish_common/FishCommon");
			await this.GameScene.AddPackageAsync("fish_allgame/FishAllGame");
			await this.GameScene.LoadBundleAsync(FishHelper.FishInGameRoomInfoBundleName);
			await this.GameScene.LoadBundleAsync(FishHelper.FishInGameToolBundleName);

			cancellationTokenSource = new CancellationTokenSource();
			await EnterGameAsync(cancellationTokenSource.Token);
			
			// Added only after the first entry; pause and table change do not add it again.
			this.GameScene.AddComponent<CannonRateSelectComponent>();
		}

		private async ETModel.ETTask EnterGameAsync(CancellationToken cancellationToken,bool isForPause = false,bool isChangeTable =false)
		{
			try
			{
				bool isCancel = false;
				// The callback sets isCancel when the token is cancelled, and runs at once if it
				// was cancelled already, so both later checks see a pause that came during the
				// await.
				cancellationToken.Register(()=>
				{
					isCancel = true;
				});
				
				Game.EventSystem.Run("ShowWaitingDefault");
				
				// Every per-table component is created before the server entry is awaited;
				// ClearForPause removes the same set.
				this.GameScene.AddComponent<PlayerComponent, EPlayerPosition>((EPlayerPosition) pos);
				this.GameScene.AddComponent<FUIFishRoomChatComponent>().SelfJoin((EPlayerPosition)pos);
				Game.Scene.AddComponent<FishPrefabManagerComponent>(); // 预设

				this.GameScene.AddComponent<FishDropManagerComponent>();
				this.GameScene.AddComponent<FUICollectKeyMainComponent>().Hide();
				this.GameScene.AddComponent<FishComponent>(); // 所有鱼
				this.GameScene.AddComponent<InGameToolComponent>();
				this.GameScene.AddComponent<InGameRoomInfoComponent>();
				this.GameScene.AddComponent<HuoniaogongBulletComponent>(); // 火鸟攻子弹
				this.GameScene.AddComponent<BulletComponent>(); // 普通子弹
				this.GameScene.AddComponent<CoinComponent>();
				this.GameScene.AddComponent<ScoreComponent>();
				this.GameScene.AddComponent<LuckyScoreComponent>();
				this.GameScene.AddComponent<FishNetComponent>();
				this.GameScene.AddComponent<InGameCannonComponent>();
				this.GameScene.AddComponent<FishBgComponent>();
				this.GameScene.AddComponent<GoodsItemsPoolComponentpool>();
				this.GameScene.AddComponent<ShowGoodsItemsComponent>();
				this.GameScene.AddComponent<FishCommingComponent>();
				this.GameScene.AddComponent<UILockSkillSelectFourBeastComponent>();
				this.GameScene.AddComponent<FishGenerateComponent>(); //鱼状态变化
				this.GameScene.AddComponent<FishInputComponent>(); // 输入
				this.GameScene.AddComponent<FUIAwardNoticeComponent>();

				Game.Scene.GetComponent<FUIChatComponent>().Init(true);

				// 进入游戏逻辑
				await FishHelper.EnterGameAsync(cancellationToken);

				// Left false on cancel, so room messages stay ignored until the resumed entry
				// finishes.
				if (!isCancel)
				{
					Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = true;
				}
				
				if (!isForPause)
				{
					await Game.Scene.GetComponent<LoaderComponent>().Finish();
				}
				
				// The load UI is removed even on a cancelled table-change entry.
				if (isChangeTable)
				{
					Game.Scene.RemoveComponent<FUIGameLoadComponent>();
				}

				// A cancelled entry stops here and leaves the waiting indicator shown; the entry
				// started on resume hides it.
				if (isCancel)
				{
					return;
				}
				
				// This setup runs only after an entry that was not cancelled.
				Game.Scene.GetComponent<CoinComponent>().InitCoin(10); // 初始化金币可见底座
				Game.Scene.GetComponent<ScoreComponent>().InitScore(5); // 可显数值
				Game.Scene.GetComponent<PlayerComponent>()?.Self.CannonShow.InitArrow();
				Game.Scene.GetComponent<InGameCannonComponent>().SetInvert();
				Game.Scene.GetComponent<FishInputComponent>().Init(); // 需要判定点击UI 需要初始化炮台和子弹
				
				// The gold fly target is this seat's drop position, given in fish screen
				// coordinates.
				FlyGoldTransformComponent.Instance.SetPos(Game.Scene.GetComponent<FishDropManagerComponent>().GetGoldFlyPos((EPlayerPosition) pos),EPosType.FishScreenPos);
				
				// Any existing FishEventComponent is removed first, so a re-entry keeps one event
				// listener set.
				if (Game.Scene.GetComponent<FishEventComponent>() != null)
				{
					Game.Scene.RemoveComponent<FishEventComponent>();		
				}
				this.GameScene.AddComponent<FishEventComponent>(); // 监听事件
				
				Game.EventSystem.Run("HideWaiting");
			}
			catch(Exception e)
			{
				Log.Error(e);
			}
		}

		private void ClearForPause()
		{
			// The flag is cleared first so messages that arrive during teardown are ignored.
			Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = false;
			FishHelper.AutoFire(false);
			FishHelper.CloseLockFish();
			FishHelper.Speed(false);
			// The camera is set while FishInputComponent still exists; it is removed further down.
			Game.Scene.GetComponent<FishInputComponent>()?.SetCamera();
			Game.Scene.GetComponent<TransmitMessageComponent>().Send(JsonHelper.ToJson(new HideHuoniaogongTransmit()));

			Game.Scene.RemoveComponent<PlayerComponent>();
			Game.Scene.RemoveComponent<FishComponent>(); // 所有鱼
			Game.Scene.RemoveComponent<HuoniaogongBulletComponent>(); // 火鸟攻子弹
			Game.Scene.RemoveComponent<BulletComponent>(); // 普通子弹
			Game.Scene.RemoveComponent<CoinComponent>();
			Game.Scene.RemoveComponent<ScoreComponent>();
			Game.Scene.RemoveComponent<LuckyScoreComponent>();
			Game.Scene.RemoveComponent<FishNetComponent>();
			Game.Scene.RemoveComponent<InGameCannonComponent>();
			Game.Scene.RemoveComponent<FishBgComponent>();
			Game.Scene.RemoveComponent<FishCommingComponent>();
			Game.Scene.RemoveComponent<InGameToolComponent>();
			Game.Scene.RemoveComponent<InGameRoomInfoComponent>();
			Game.Scene.RemoveComponent<UILockSkillSelectFourBeastComponent>();
			Game.Scene.RemoveComponent<FishGenerateComponent>(); //鱼状态变化
			Game.Scene.RemoveComponent<FishInputComponent>(); // 输入
			Game.Scene.RemoveComponent<FUIAwardNoticeComponent>();
			Game.Scene.RemoveComponent<FUIFishRoomChatComponent>();
			Game.Scene.RemoveComponent<FishEventComponent>();
			Game.Scene.RemoveComponent<GoodsItemsPoolComponentpool>();
			Game.Scene.RemoveComponent<ShowGoodsItemsComponent>();
			Game.Scene.RemoveComponent<FUICollectKeyMainComponent>();
			Game.Scene.RemoveComponent<FishDropManagerComponent>();
			
			// The prefab manager goes last and is added back by the next EnterGameAsync.
			Game.Scene.RemoveComponent<FishPrefabManagerComponent>(); // 预设
		}
	}
}
