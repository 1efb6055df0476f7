/*
 * Drives a fish table scene from entry through pause and resume, table change and exit.
 * EnterSceneAsync keeps the seat, loads shared packages (including Novice) and bundles, and then
 * EnterGameAsync adds the table's components, waits for FishHelper's server entry and initializes
 * coins, score, bullets, nets, cannon and input. The shared cancellationTokenSource lets
 * OnApplicationPause cancel a running entry. A later resume clears the table with ClearForPause
 * and enters again, and ChangeTable does the same for a new seat. Server message handlers return
 * early until RoomTableComponent.IsEnterTableFinished is true.
 */
using System;
using ETModel;
using ETModel.Fish;
using UnityEngine;

namespace ETHotfix
{
	[GameScene("Fish_LW_Game")]
	public class Fish_LW_GameScene : GameEntityScene
	{
		/// <summary>
		/// Seat index from objs[0] of EnterSceneAsync or ChangeTable. It is used as EPlayerPosition
		/// for the player, the chat seat and the gold fly target.
		/// </summary>
		private int pos;
		/// <summary>
		/// Null during package loading, otherwise the source for the most recent EnterGameAsync.
		/// Pause cancels it, and resume checks IsCancellationRequested to choose whether to
		/// rebuild.
		/// </summary>
		private System.Threading.CancellationTokenSource cancellationTokenSource;

		/// <summary>
		/// The base entry completes before objs[0], which must be a boxed int, is read.
		/// </summary>
		public override async ETTask EnterSceneAsync(params object[] objs)
		{
			await base.EnterSceneAsync(objs);
			this.pos = (int)objs[0];
			await EnterScene();
		}

		/// <summary>
		/// Removes all GameScene components and the two that EnterGameAsync placed on Game.Scene,
		/// then unloads bundles and game audio, and returns a completed task.
		/// </summary>
		public override ETTask LeaveSceneBeforeEnterOtherSceneAsync()
		{
			base.LeaveSceneBeforeEnterOtherSceneAsync();
			this.GameScene.RemoveAllComponent();
			Game.Scene.RemoveComponent<FishPrefabManagerComponent>();
			Game.Scene.RemoveComponent<FishShakeCameraComponent>();
			this.GameScene.UnloadAllBundles();
			Game.Scene.GetComponent<MusicSoundComponent>().UnloadGameAudioResources();
			return ETTask.CompletedTask;
		}

		public override ETTask LeaveSceneAsync()
		{
			base.LeaveSceneAsync();
			// The caller awaiting this task waits for the return to the room.
			return RoomHelper.EnterRoomAsync();
		}

		/// <summary>
		/// Undoes EnterGameAsync so it can run again. Clearing IsEnterTableFinished first makes the
		/// server handlers skip their work while components are removed. Any lock is dropped and
		/// the camera reset if FishInputComponent is present. Then every component type
		/// EnterGameAsync adds is removed from Game.Scene. The components from EnterScene stay, so
		/// the Send here works on every call.
		/// </summary>
		private void ClearForPause()
		{
			Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = false;
			FishHelper.LockMode(ELockMode.None);
			FishHelper.LockSkillFish(0, 0);
			Game.Scene.GetComponent<FishInputComponent>()?.SetCamera();
			Game.Scene.GetComponent<TransmitMessageComponent>().Send(
				JsonHelper.ToJson(new HideHuoniaogongTransmit()));
			Game.Scene.RemoveComponent<PlayerComponent>();
			Game.Scene.RemoveComponent<FishComponent>();
			Game.Scene.RemoveComponent<HuoniaogongBulletComponent>();
			Game.Scene.RemoveComponent<BulletComponent>();
			Game.Scene.RemoveComponent<CoinComponent>();
			Game.Scene.RemoveComponent<ScoreFlyComponent>();
			Game.Scene.RemoveComponent<FishDieBoomEffectComponent>();
			Game.Scene.RemoveComponent<ScoreComponent>();
			Game.Scene.RemoveComponent<PrizeScoreComponent>();
			Game.Scene.RemoveComponent<LuckyScoreComponent>();
			Game.Scene.RemoveComponent<FishNetComponent>();
			Game.Scene.RemoveComponent<InGameCannonComponent>();
			Game.Scene.RemoveComponent<FishBgComponent>();
			Game.Scene.RemoveComponent<DragonDieEffectComponent>();
			Game.Scene.RemoveComponent<FishBossCommingComponent>();
			Game.Scene.RemoveComponent<FishLwBossCommingComponent>();
			Game.Scene.RemoveComponent<FishCommingComponent>();
			Game.Scene.RemoveComponent<Fire_Lion_EffectComponent>();
			Game.Scene.RemoveComponent<FishGenerateComponent>();
			Game.Scene.RemoveComponent<FishInputComponent>();
			Game.Scene.RemoveComponent<FUIAwardNoticeComponent>();
            Game.Scene.RemoveComponent<FUIFish_LockRulesComponent>();
            Game.Scene.RemoveComponent<FUIFishRoomChatComponent>();
            Game.Scene.RemoveComponent<FishEventComponent>();
			Game.Scene.RemoveComponent<InGameDragonAwardComponent>();
			Game.Scene.RemoveComponent<InGameBigPrizeComponent>();
			Game.Scene.RemoveComponent<InGameFireLionComponent>();
			Game.Scene.RemoveComponent<InGameFireDragon_BridComponent>();
			Game.Scene.RemoveComponent<InGameLightningDragon_BridComponent>();
			Game.Scene.RemoveComponent<InGameTortoiseComponent>();
			Game.Scene.RemoveComponent<InGameToolComponent>();
			Game.Scene.RemoveComponent<InGameRoomInfoComponent>();
			Game.Scene.RemoveComponent<GoldenWealthTurnTableComponent>();
			Game.Scene.RemoveComponent<GoodsItemsPoolComponentpool>();
			Game.Scene.RemoveComponent<ShowGoodsItemsComponent>();
			Game.Scene.RemoveComponent<FishDropManagerComponent>();
			Game.Scene.RemoveComponent<FUICollectKeyMainComponent>();
			Game.Scene.RemoveComponent<FUIGoldenWealthMainComponent>();
			Game.Scene.RemoveComponent<FishPrefabManagerComponent>();
			Game.Scene.RemoveComponent<FishShakeCameraComponent>();
		}

		public override void OnApplicationPause(bool pause)
		{
			base.OnApplicationPause(pause);
			if (pause)
			{
				// Releases the fish lock and skill-fish lock so no target stays selected while
				// paused.
				FishHelper.LockMode(ELockMode.None);
				FishHelper.LockSkillFish(0, 0);
				// Only a table that finished entry is sent the hide message.
				if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished)
				{
					Game.Scene.GetComponent<TransmitMessageComponent>().Send(
						JsonHelper.ToJson(new HideHuoniaogongTransmit()));
				}
				// Cancelling makes a running EnterGameAsync skip its final setup, and resume
				// rebuilds the table.
				cancellationTokenSource?.Cancel();
				// Handlers ignore server messages from here until a rebuilt entry sets the flag
				// again.
				Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = false;
			}
			else
			{
				// The table is rebuilt on resume only if no timeout leave happened, the initial
				// load completed at 100 and the pause cancelled an entry.
				if (RoomHelper.IsTimeoutLeaveGame == false)
				{
					// Example: after a full entry the load reads 100 and the pause has cancelled
					// the source, so the table is rebuilt. If the pause hit during package
					// loading, the source is null, null == true is false, and nothing happens.
					if (Game.Scene.GetComponent<LoaderComponent>().Progress == 100 && cancellationTokenSource?.IsCancellationRequested == true)
					{
						ClearForPause();
						// Replacing the cancelled source means a second resume with no new pause
						// fails the check and does not rebuild twice.
						cancellationTokenSource = new System.Threading.CancellationTokenSource();
						// isForPause true skips LoaderComponent.Finish. Errors are logged inside
						// EnterGameAsync.
						EnterGameAsync(cancellationTokenSource.Token, true).Coroutine();
					}
				}
			}
		}

		public override void ChangeTable(params object[] objs)
		{
			base.ChangeTable();
			// Sends the leave event for all four seats so their views clear before the new table
			// fills.
			for (int i = 0; i < 4; i++)
			{
				Game.EventSystem.Run($"Fish_OtherPlayer_Leave", (EPlayerPosition)i);
			}
			this.pos = (int)objs[0];
			ClearForPause();
			cancellationTokenSource = new System.Threading.CancellationTokenSource();
			// isChangeTable true also removes FUIGameLoadComponent after the server entry.
			EnterGameAsync(cancellationTokenSource.Token, true, true).Coroutine();
		}

		/// <summary>
		/// Loads the package before adding the components that use it. The lock rules are shown,
		/// and the two big-win panels are added hidden.
		/// </summary>
		protected override async ETVoid LoadBaikeAsync()
		{
			await GameScene.AddPackageAsync("fish_lw/LwBaiKe");
			GameScene.AddComponent<FUIFish_LockRulesComponent>().Show();
            GameScene.AddComponent<FUIFish_BigWinComponent>().Hide();
			GameScene.AddComponent<FUIGoldenWealth_BigWinComponent>().Hide();
		}
		
		/// <summary>
		/// Adds the encyclopedia component once, then shows it on each call.
		/// </summary>
		public override void BaiKe()
		{
			base.BaiKe();
			var baike = GameScene.GetComponent<FUILwBaiKeComponent>();

			if (baike == null)
			{
				baike = GameScene.AddComponent<FUILwBaiKeComponent>();
			}

			baike.Show();
		}

		private async ETTask EnterScene()
		{
			// A pause while the packages load has no entry to cancel and resume rebuilds nothing.
			cancellationTokenSource = null;
			// These two are added before any package loads, and ClearForPause keeps them.
			GameScene.AddComponent<FishConfigComponent>();
			GameScene.AddComponent<TransmitMessageComponent>();
			// The three packages and two bundles load in sequence and are ready before
			// EnterGameAsync adds its components.
			await GameScene.AddPackageAsync("fish_allgame/FishAllGame");
			await GameScene.AddPackageAsync("fish_new_common/FishNewCommon");
			await GameScene.AddPackageAsync("Novice");
			await GameScene.LoadBundleAsync(FishHelper.FishInGameRoomInfoBundleName);
			await GameScene.LoadBundleAsync(FishHelper.FishInGameToolBundleName);
			cancellationTokenSource = new System.Threading.CancellationTokenSource();
			await EnterGameAsync(cancellationTokenSource.Token);
			// Added only after the first entry. Pause rebuilds and table changes neither add it
			// nor remove it.
			GameScene.AddComponent<CannonRateSelectComponent>();
		}

		/// <summary>
		/// Adds the table's components, enters on the server, and initializes on success.
		/// isForPause skips the loader finish, and isChangeTable drops the loading UI.
		/// </summary>
		private async ETTask EnterGameAsync(System.Threading.CancellationToken cancellationToken, bool isForPause = false, bool isChangeTable = false)
		{
			try
			{
				bool isCancel = false;
				// Registering on an already cancelled token runs the callback at once, so isCancel
				// is set before the first await.
				cancellationToken.Register(() =>
				{
					isCancel = true;
				});
				// HideWaiting is raised only at the end of the uncancelled path.
				Game.EventSystem.Run("ShowWaitingDefault");
				GameScene.AddComponent<PlayerComponent, EPlayerPosition>((EPlayerPosition)this.pos);
				GameScene.AddComponent<FUIFishRoomChatComponent>().SelfJoin((EPlayerPosition)this.pos);
				Game.Scene.AddComponent<FishPrefabManagerComponent>();
				Game.Scene.AddComponent<FishShakeCameraComponent>();
				GameScene.AddComponent<FUICollectKeyMainComponent>().Hide();
				GameScene.AddComponent<FUIGoldenWealthMainComponent>().Hide();
				GameScene.AddComponent<FishDropManagerComponent>();
				GameScene.AddComponent<InGameBigPrizeComponent>();
				GameScene.AddComponent<InGameDragonAwardComponent>();
				GameScene.AddComponent<InGameFireLionComponent>();
				GameScene.AddComponent<InGameTortoiseComponent>();
				GameScene.AddComponent<InGameFireDragon_BridComponent>();
				GameScene.AddComponent<InGameLightningDragon_BridComponent>();
				GameScene.AddComponent<GoldenWealthTurnTableComponent>();
				GameScene.AddComponent<FishComponent>();
				GameScene.AddComponent<HuoniaogongBulletComponent>();
				GameScene.AddComponent<BulletComponent>();
				GameScene.AddComponent<CoinComponent>();
				GameScene.AddComponent<ScoreFlyComponent>();
				GameScene.AddComponent<GoodsItemsPoolComponentpool>();
				GameScene.AddComponent<ShowGoodsItemsComponent>();
				GameScene.AddComponent<FishDieBoomEffectComponent>();
				GameScene.AddComponent<ScoreComponent>();
				GameScene.AddComponent<PrizeScoreComponent>();
				GameScene.AddComponent<Fire_Lion_EffectComponent>();
				GameScene.AddComponent<LuckyScoreComponent>();
				GameScene.AddComponent<FishNetComponent>();
				GameScene.AddComponent<InGameCannonComponent>();
				GameScene.AddComponent<FishBgComponent>();
				GameScene.AddComponent<DragonDieEffectComponent>();
				GameScene.AddComponent<InGameToolComponent>();
				GameScene.AddComponent<InGameRoomInfoComponent>();
				GameScene.AddComponent<FishCommingComponent>();
				GameScene.AddComponent<FishBossCommingComponent>();
				GameScene.AddComponent<FishLwBossCommingComponent>();
				GameScene.AddComponent<FishGenerateComponent>();
				GameScene.AddComponent<FishInputComponent>();
				GameScene.AddComponent<FUIAwardNoticeComponent>();
				Game.Scene.GetComponent<FUIChatComponent>().Init(true);

				// A pause during this await sets isCancel, so the flag stays false and the setup
				// below is skipped.
				await FishHelper.EnterGameAsync(cancellationToken);
				if (isCancel == false)
				{
					Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = true;
				}

				if (isForPause == false)
				{
					// load加载完
					await Game.Scene.GetComponent<LoaderComponent>().Finish();
				}

				if (isChangeTable)
				{
					Game.Scene.RemoveComponent<FUIGameLoadComponent>();
				}

				// A cancelled entry has still finished the loader and removed the loading UI, but
				// it stops here.
				if (isCancel == true)
				{
					return;
				}

				Game.Scene.GetComponent<CoinComponent>().InitCoin(10);
				Game.Scene.GetComponent<ScoreComponent>().InitScore(5);
				// Unlike the other scene, bullets and nets are also initialized here, after coins
				// and score.
				Game.Scene.GetComponent<BulletComponent>().InitBullet();
				Game.Scene.GetComponent<FishNetComponent>().InitFishNet();
				// The null-conditional skips the arrow when PlayerComponent is gone.
				Game.Scene.GetComponent<PlayerComponent>()?.Self.CannonShow.InitArrow();
				Game.Scene.GetComponent<InGameCannonComponent>().SetInvert();
				Game.Scene.GetComponent<FishInputComponent>().Init();
				// Gold fly animations target this player's seat.
				FlyGoldTransformComponent.Instance.SetPos(Game.Scene.GetComponent<FishDropManagerComponent>().GetGoldFlyPos((EPlayerPosition)this.pos), EPosType.FishScreenPos);
				// A FishEventComponent left from an earlier entry is removed, so each completed
				// entry ends with a newly added one.
				if (Game.Scene.GetComponent<FishEventComponent>() != null)
				{
					Game.Scene.RemoveComponent<FishEventComponent>();
				}

				GameScene.AddComponent<FishEventComponent>();
				Game.EventSystem.Run("HideWaiting");
			}
			catch (Exception e)
			{
				Log.Error(e);
			}
		}

		/// <summary>
		/// Applies DiffValue only to a player found at the table and in the Work state. Unknown ids
		/// and other states are ignored.
		/// </summary>
		public override void M2C_SystemHandler(M2C_SysItem info)
		{
			if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished == false)
			{
				return;
			}

			var player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerById(info.PlayerId);
			if (player != null && player.PlayerState == EPlayerState.Work)
			{
				player.AddScore(info.DiffValue);
			}
		}

		/// <summary>
		/// After entry, removes the seat from players and chat with BLJ, then raises the leave
		/// event for that seat.
		/// </summary>
		public override void M2C_Other_Leave_RoomHandler(M2C_Other_Leave_Room info)
		{
			if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished == false)
			{
				return;
			}

			Game.Scene.GetComponent<PlayerComponent>().Leave(info.Pos, info.BLJ);
			GameScene.GetComponent<FUIFishRoomChatComponent>().Level((EPlayerPosition)info.Pos, info.BLJ);
			Game.EventSystem.Run($"Fish_OtherPlayer_Leave", (EPlayerPosition)info.Pos);
		}
		
		public override void M2C_Other_Enter_RoomHandler(M2C_Other_Enter_Room info)
		{
			if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished == false)
			{
				return;
			}

			// Seats the newcomer at info.Pos with ShowInfo and the extra message fields before
			// adding them to the chat.
			Game.Scene.GetComponent<PlayerComponent>().Join(info.Pos, info.PlayerId,
				info.ShowInfo.Name, info.ShowInfo.FGold,
				info.Yumao, info.ShowInfo.Pic, info.Nb1Pb,
				info.ShowInfo.PlayerType, info.ShowInfo.Vip, info.ShowInfo.PlayerState,
				info.ShowInfo.HeadFrame);
			GameScene.GetComponent<FUIFishRoomChatComponent>().Join((EPlayerPosition)info.Pos, info.PlayerId);
		}

		public override bool isNewBridGame()
		{
			return true;
		}
		
		/// <summary>
		/// Clears the seat like a leave but passes false instead of BLJ and raises no leave event.
		/// </summary>
		public override void M2C_LZ_OverHandler(M2C_LZ_Over info)
		{
			if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished == false)
			{
				return;
			}

			Game.Scene.GetComponent<PlayerComponent>().Leave(info.Pos, false);
			GameScene.GetComponent<FUIFishRoomChatComponent>().Level((EPlayerPosition)info.Pos, false);
		}		
	}
}
