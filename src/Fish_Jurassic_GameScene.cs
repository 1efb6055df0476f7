/*
 * Runs one fish table scene through entry, pause and resume, table change and exit.
 * EnterSceneAsync stores the seat, loads the shared packages and bundles, then EnterGameAsync adds
 * the table's components, awaits the server entry through FishHelper and finishes setup. The
 * cancellationTokenSource field links OnApplicationPause to a running entry. Pausing cancels the
 * entry and clears IsEnterTableFinished, and a later resume tears the table down with
 * ClearForPause and enters again. ChangeTable does the same teardown and re-entry for a new seat.
 * The server message handlers do nothing while IsEnterTableFinished is false.
 */
using System;
using ETModel;
using ETModel.Fish;
using UnityEngine;

namespace ETHotfix
{
	[GameScene("Fish_Jurassic_Game")]
	public class Fish_Jurassic_GameScene : GameEntityScene
	{
		/// <summary>
		/// Seat index taken from objs[0] of EnterSceneAsync or ChangeTable, cast to EPlayerPosition
		/// for the player, chat seat and gold fly target.
		/// </summary>
		private int pos;
		/// <summary>
		/// Null while EnterScene loads packages, otherwise the source whose token the latest
		/// EnterGameAsync watches. OnApplicationPause cancels it, and on resume its
		/// IsCancellationRequested decides whether to rebuild.
		/// </summary>
		private System.Threading.CancellationTokenSource cancellationTokenSource;

		/// <summary>
		/// objs[0] must be a boxed int, or the cast throws. The base entry finishes before the seat
		/// is stored and the full load starts.
		/// </summary>
		public override async ETTask EnterSceneAsync(params object[] objs)
		{
			await base.EnterSceneAsync(objs);
			this.pos = (int)objs[0];
			await EnterScene();
		}

		/// <summary>
		/// Removes every GameScene component, then the prefab manager and camera shake that
		/// EnterGameAsync put on Game.Scene directly, then unloads the bundles and game audio. It
		/// returns a completed task.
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
			// The returned task is the trip back to the room, so a caller awaiting it waits for
			// that entry.
			return RoomHelper.EnterRoomAsync();
		}

		/// <summary>
		/// Returns the table to its state before EnterGameAsync. It clears IsEnterTableFinished
		/// first, so server handlers stop using components that are about to go. It then drops any
		/// lock and restores the camera through FishInputComponent if one exists, and removes from
		/// Game.Scene each component type that EnterGameAsync adds. FishConfigComponent and
		/// TransmitMessageComponent from EnterScene are not removed, so the Send below works on
		/// every call.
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
			Game.Scene.RemoveComponent<FishDieBoomEffectComponent>();
			Game.Scene.RemoveComponent<ScoreComponent>();
			Game.Scene.RemoveComponent<ScoreFlyComponent>();
			Game.Scene.RemoveComponent<InGameBossEffectPoolComponent>();
			Game.Scene.RemoveComponent<LuckyScoreComponent>();
			Game.Scene.RemoveComponent<FishJurassicBossCommingComponent>();
			Game.Scene.RemoveComponent<FishNetComponent>();
			Game.Scene.RemoveComponent<InGameCannonComponent>();
			Game.Scene.RemoveComponent<FishBgComponent>();
			Game.Scene.RemoveComponent<FishBossCommingComponent>();
			Game.Scene.RemoveComponent<FishCommingComponent>();
			Game.Scene.RemoveComponent<FishGenerateComponent>();
			Game.Scene.RemoveComponent<FishInputComponent>();
			Game.Scene.RemoveComponent<FUIAwardNoticeComponent>();
            Game.Scene.RemoveComponent<FUIFish_LockRulesComponent>();
            Game.Scene.RemoveComponent<FUIFishRoomChatComponent>();
            Game.Scene.RemoveComponent<FishEventComponent>();
			Game.Scene.RemoveComponent<InGameToolComponent>();
			Game.Scene.RemoveComponent<InGameRoomInfoComponent>();
			Game.Scene.RemoveComponent<GoldenWealthTurnTableComponent>();
			Game.Scene.RemoveComponent<InGameBigPrizeComponent>();
			Game.Scene.RemoveComponent<InGameBaWangLongComponent>();
			Game.Scene.RemoveComponent<InGameFireDragon_BridComponent>();
			Game.Scene.RemoveComponent<InGameLightningDragon_BridComponent>();
			Game.Scene.RemoveComponent<InGameGhostShipComponent>();
			Game.Scene.RemoveComponent<InGameLionBridComponent>();
			Game.Scene.RemoveComponent<GoodsItemsPoolComponentpool>();
			Game.Scene.RemoveComponent<ShowGoodsItemsComponent>();
			Game.Scene.RemoveComponent<FishDropManagerComponent>();
			Game.Scene.RemoveComponent<FUICollectKeyMainComponent>();
			Game.Scene.RemoveComponent<FUIGoldenWealthMainComponent>();
			Game.Scene.RemoveComponent<FishShakeCameraComponent>();
			Game.Scene.RemoveComponent<FishPrefabManagerComponent>();
		}

		public override void OnApplicationPause(bool pause)
		{
			base.OnApplicationPause(pause);
			if (pause)
			{
				// Drops the fish lock and skill-fish lock so no target stays selected across the
				// pause.
				FishHelper.LockMode(ELockMode.None);
				FishHelper.LockSkillFish(0, 0);
				// The hide message goes out only for a fully entered table.
				if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished)
				{
					Game.Scene.GetComponent<TransmitMessageComponent>().Send(
						JsonHelper.ToJson(new HideHuoniaogongTransmit()));
				}
				// Cancelling flips isCancel inside a running EnterGameAsync. That stops its final
				// setup after the awaited server entry returns, and resume rebuilds the table.
				cancellationTokenSource?.Cancel();
				// Cleared after cancelling, so handlers ignore messages until a rebuilt entry sets
				// it again.
				Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = false;
			}
			else
			{
				// On resume, the table is rebuilt only if the game has not already left on timeout,
				// the initial load reached 100 and the pause cancelled an entry. Otherwise the
				// first EnterScene is still loading its packages or the scene is leaving.
				if (RoomHelper.IsTimeoutLeaveGame == false)
				{
					// Example: an entry finished, the load reached 100, and the pause cancelled
					// the source, so both tests pass and the table is rebuilt. A pause during
					// package loading leaves the source null, and null == true is false, so
					// nothing happens.
					if (Game.Scene.GetComponent<LoaderComponent>().Progress == 100 && cancellationTokenSource?.IsCancellationRequested == true)
					{
						ClearForPause();
						// The fresh source replaces the cancelled one, so a second resume with no
						// pause in between fails the IsCancellationRequested test and does not
						// rebuild.
						cancellationTokenSource = new System.Threading.CancellationTokenSource();
						// isForPause true skips awaiting LoaderComponent.Finish. Failures inside
						// are caught and logged by EnterGameAsync.
						EnterGameAsync(cancellationTokenSource.Token, true).Coroutine();
					}
				}
			}
		}

		public override void ChangeTable(params object[] objs)
		{
			base.ChangeTable();
			// Raises the leave event for seats 0 to 3, so every seat view is cleared before the
			// new table fills them.
			for (int i = 0; i < 4; i++)
			{
				Game.EventSystem.Run($"Fish_OtherPlayer_Leave", (EPlayerPosition)i);
			}

			this.pos = (int)objs[0];
			ClearForPause();
			cancellationTokenSource = new System.Threading.CancellationTokenSource();
			// isChangeTable true makes the entry remove FUIGameLoadComponent once the server entry
			// returns.
			EnterGameAsync(cancellationTokenSource.Token, true, true).Coroutine();
		}

		/// <summary>
		/// The package is loaded before the UI components that are added from it. The lock rules
		/// are shown, and the three big-win panels are added hidden.
		/// </summary>
		protected override async ETVoid LoadBaikeAsync()
		{
			await GameScene.AddPackageAsync("fish_jurassic/JurassicBaiKe");
			GameScene.AddComponent<FUIFish_LockRulesComponent>().Show();
            GameScene.AddComponent<FUIFish_BigWinComponent>().Hide();
			GameScene.AddComponent<FUIGoldenWealth_BigWinComponent>().Hide();
			GameScene.AddComponent<FUIJurassic_BigWinComponent>().Hide();
		}
		
		/// <summary>
		/// Adds the encyclopedia component on the first call only, and shows it on every call.
		/// </summary>
		public override void BaiKe()
		{
			base.BaiKe();
			var baike = GameScene.GetComponent<FUIJurassicBaiKeComponent>();
			if (baike == null)
			{
				baike = GameScene.AddComponent<FUIJurassicBaiKeComponent>();
			}

			baike.Show();
		}

		private async ETTask EnterScene()
		{
			// A pause while the packages load has no entry to cancel and resume rebuilds nothing.
			cancellationTokenSource = null;
			// Added before the packages load and not removed by ClearForPause, so they last for
			// the whole scene.
			GameScene.AddComponent<FishConfigComponent>();
			GameScene.AddComponent<TransmitMessageComponent>();
			// Packages and bundles load one after another and are all in place before
			// EnterGameAsync adds its components.
			await GameScene.AddPackageAsync("fish_allgame/FishAllGame");
			await GameScene.AddPackageAsync("fish_new_common/FishNewCommon");
			await GameScene.LoadBundleAsync(FishHelper.FishInGameRoomInfoBundleName);
			await GameScene.LoadBundleAsync(FishHelper.FishInGameToolBundleName);
			cancellationTokenSource = new System.Threading.CancellationTokenSource();
			await EnterGameAsync(cancellationTokenSource.Token);
			// Added only after the first entry. The rebuild paths do not add it, and ClearForPause
			// does not remove it.
			GameScene.AddComponent<CannonRateSelectComponent>();
		}

		/// <summary>
		/// Builds the table and enters it on the server. isForPause skips LoaderComponent.Finish,
		/// and isChangeTable removes the loading UI.
		/// </summary>
		private async ETTask EnterGameAsync(System.Threading.CancellationToken cancellationToken, bool isForPause = false, bool isChangeTable = false)
		{
			try
			{
				bool isCancel = false;
				// If the token is already cancelled, Register runs the callback at once, so
				// isCancel is correct from the start.
				cancellationToken.Register(() =>
				{
					isCancel = true;
				});
				// HideWaiting is raised only at the end of the path that was not cancelled.
				Game.EventSystem.Run("ShowWaitingDefault");
				GameScene.AddComponent<PlayerComponent, EPlayerPosition>((EPlayerPosition)this.pos);
				GameScene.AddComponent<FUIFishRoomChatComponent>().SelfJoin((EPlayerPosition)this.pos);
				Game.Scene.AddComponent<FishPrefabManagerComponent>();
				Game.Scene.AddComponent<FishShakeCameraComponent>();
				GameScene.AddComponent<FUICollectKeyMainComponent>().Hide();
				GameScene.AddComponent<FUIGoldenWealthMainComponent>().Hide();
				GameScene.AddComponent<FishDropManagerComponent>();
				GameScene.AddComponent<GoldenWealthTurnTableComponent>();
				GameScene.AddComponent<InGameBigPrizeComponent>();
				GameScene.AddComponent<InGameBaWangLongComponent>();
				GameScene.AddComponent<InGameGhostShipComponent>();
				GameScene.AddComponent<InGameLionBridComponent>();
				GameScene.AddComponent<InGameFireDragon_BridComponent>();
				GameScene.AddComponent<InGameLightningDragon_BridComponent>();
				GameScene.AddComponent<FishComponent>();
				GameScene.AddComponent<HuoniaogongBulletComponent>();
				GameScene.AddComponent<BulletComponent>();
				GameScene.AddComponent<CoinComponent>();
				GameScene.AddComponent<ScoreFlyComponent>();
				GameScene.AddComponent<GoodsItemsPoolComponentpool>();
				GameScene.AddComponent<ShowGoodsItemsComponent>();
				GameScene.AddComponent<FishDieBoomEffectComponent>();
				GameScene.AddComponent<ScoreComponent>();
				GameScene.AddComponent<InGameBossEffectPoolComponent>();
				GameScene.AddComponent<LuckyScoreComponent>();
				GameScene.AddComponent<FishNetComponent>();
				GameScene.AddComponent<InGameCannonComponent>();
				GameScene.AddComponent<FishBgComponent>();
				GameScene.AddComponent<InGameToolComponent>();
				GameScene.AddComponent<InGameRoomInfoComponent>();
				GameScene.AddComponent<FishCommingComponent>();
				GameScene.AddComponent<FishBossCommingComponent>();
				GameScene.AddComponent<FishJurassicBossCommingComponent>();
				GameScene.AddComponent<FishGenerateComponent>();
				GameScene.AddComponent<FishInputComponent>();
				GameScene.AddComponent<FUIAwardNoticeComponent>();
				Game.Scene.GetComponent<FUIChatComponent>().Init(true);

				// A pause during this await sets isCancel, so the flag below stays false and the
				// setup after it is skipped.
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

				// A cancelled entry still finishes the loader and removes the loading UI above,
				// but initializes nothing.
				if (isCancel == true)
				{
					return;
				}

				Game.Scene.GetComponent<CoinComponent>().InitCoin(10);
				Game.Scene.GetComponent<ScoreComponent>().InitScore(5);
				// The null-conditional skips the arrow if PlayerComponent is gone.
				Game.Scene.GetComponent<PlayerComponent>()?.Self.CannonShow.InitArrow();
				Game.Scene.GetComponent<InGameCannonComponent>().SetInvert();
				Game.Scene.GetComponent<FishInputComponent>().Init();
				// Gold fly animations aim at this player's seat position.
				FlyGoldTransformComponent.Instance.SetPos(Game.Scene.GetComponent<FishDropManagerComponent>().GetGoldFlyPos((EPlayerPosition)this.pos), EPosType.FishScreenPos);
				// Any FishEventComponent from an earlier entry is removed first, so each completed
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
		
		public override bool isNewBridGame()
		{
			return true;
		}

		/// <summary>
		/// Adds DiffValue to the player's score only if the id is found at the table and that
		/// player is in the Work state. Any other message is ignored.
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
		/// Once the table is entered, removes the seat from players and chat, passing BLJ to both,
		/// then raises the leave event for that seat.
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

			// Seats the newcomer at info.Pos with the fields of ShowInfo and the extra message
			// fields, then adds them to the room chat.
			Game.Scene.GetComponent<PlayerComponent>().Join(info.Pos, info.PlayerId, info.ShowInfo.Name, info.ShowInfo.FGold, info.Yumao, info.ShowInfo.Pic, info.Nb1Pb, info.ShowInfo.PlayerType, info.ShowInfo.Vip, info.ShowInfo.PlayerState, info.ShowInfo.HeadFrame);
			GameScene.GetComponent<FUIFishRoomChatComponent>().Join((EPlayerPosition)info.Pos, info.PlayerId);
		}
		
		/// <summary>
		/// Clears the seat like a leave, passing false instead of BLJ, and raises no
		/// Fish_OtherPlayer_Leave event.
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
