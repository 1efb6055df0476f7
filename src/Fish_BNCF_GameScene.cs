/*
 * Drives the client side of the scene registered as Fish_BNCF_Game. Entering loads shared packages
 * and bundles, and then EnterGameAsync adds the gameplay components, waits on
 * FishHelper.EnterGameAsync and initialises coins, bullets, nets and input. One
 * CancellationTokenSource ties entry to app pause: pausing cancels a running entry and clears
 * IsEnterTableFinished. A qualifying resume or a table change tears the components down with
 * ClearForPause and runs EnterGameAsync again. The server message handlers all use
 * IsEnterTableFinished as their gate, so seat, score and leave messages are dropped while the
 * table is being built. Leaving unloads bundles and audio and enters the room.
 */
using System;
using System.Threading;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [GameScene("Fish_BNCF_Game")]
    public class Fish_BNCF_GameScene : GameEntityScene
    {
        /// <summary>
        /// Seat index taken from objs[0] in EnterSceneAsync or ChangeTable. It is cast to
        /// EPlayerPosition wherever the local player, the chat seat or the gold fly target is
        /// placed.
        /// </summary>
        private int pos;

        /// <summary>
        /// Source for the current EnterGameAsync run. It is null while EnterScene loads packages
        /// and is replaced before each rebuild. The pause handler reads its IsCancellationRequested
        /// to decide whether a resume must rebuild.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;

        /// <summary>
        /// objs[0] must be a boxed int. An empty array or another type makes the cast throw. The
        /// seat is stored only after the base entry completes and before any package loads.
        /// </summary>
        public override async ETTask EnterSceneAsync(params object[] objs)
        {
            await base.EnterSceneAsync(objs);

            this.pos = (int)objs[0];
            await EnterScene();
        }

        /// <summary>
        /// Removes every GameScene component first. It then removes the prefab manager and camera
        /// shake, which EnterGameAsync adds to Game.Scene, and then unloads bundles and game audio.
        /// Nothing here is awaited, and an already completed task is returned.
        /// </summary>
        public override ETTask LeaveSceneBeforeEnterOtherSceneAsync()
        {
            base.LeaveSceneBeforeEnterOtherSceneAsync();
            this.GameScene.RemoveAllComponent();

            Game.Scene.RemoveComponent<FishPrefabManagerComponent>();
            Game.Scene.RemoveComponent<FishShakeCameraComponent>();
            GameScene.UnloadAllBundles();

            Game.Scene.GetComponent<MusicSoundComponent>().UnloadGameAudioResources();

            //资源卸载
            return ETTask.CompletedTask;
        }

        /// <summary>
        /// Returns the room entry task, so a caller that awaits this waits until the room is
        /// entered.
        /// </summary>
        public override ETTask LeaveSceneAsync()
        {
            base.LeaveSceneAsync();
            return RoomHelper.EnterRoomAsync();
        }

        /// <summary>
        /// Pause releases the aiming and skill-fish locks and may send HideHuoniaogongTransmit as
        /// JSON. It then cancels any entry and marks the table not ready. Resume may rebuild
        /// through ClearForPause and EnterGameAsync.
        /// </summary>
        public override void OnApplicationPause(bool pause)
        {
            base.OnApplicationPause(pause);
            if (pause)
            {
                FishHelper.LockMode(ELockMode.None);
                FishHelper.LockSkillFish(0, 0);
                // The transmit message is sent only if the table had finished entering.
                if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished)
                {
                    Game.Scene.GetComponent<TransmitMessageComponent>().Send(JsonHelper.ToJson(new HideHuoniaogongTransmit()));
                }


                // Cancelling makes an EnterGameAsync still in flight skip its init steps and leave
                // IsEnterTableFinished false; resume then rebuilds the table.
                cancellationTokenSource?.Cancel();
                // The flag is set even when no entry was running, so the message handlers ignore
                // server traffic until a later entry sets it again.
                Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = false;
            }
            else
            {
                // Resume rebuilds only if the first load reached 100, the player was not timed
                // out and the pause cancelled an entry; otherwise the first entry still loading its
                // packages or the leave flow owns the scene.
                if (RoomHelper.IsTimeoutLeaveGame || Game.Scene.GetComponent<LoaderComponent>().Progress != 100 || cancellationTokenSource?.IsCancellationRequested != true)
                {
                    // Example: a pause while EnterScene is still loading leaves the source null,
                    // so null?.IsCancellationRequested is null, null != true holds, and resume
                    // returns here. After a load that reached Progress 100, the pause cancelled a
                    // live source, all three tests fail, and the rebuild below runs.
                    return;
                }

                // Old components go first because EnterGameAsync adds the same types again. The
                // new source lets a later pause cancel this rebuild. Coroutine starts the rebuild
                // without waiting, and isForPause true skips LoaderComponent.Finish.
                ClearForPause();
                cancellationTokenSource = new CancellationTokenSource();
                EnterGameAsync(cancellationTokenSource.Token,true,false).Coroutine();
            }
        }

        /// <summary>
        /// Fires Fish_OtherPlayer_Leave for each position 0 to 3 and stores the new seat. It then
        /// rebuilds like a resume, but with isChangeTable true so that FUIGameLoadComponent is
        /// removed when entry ends.
        /// </summary>
        public override void ChangeTable(params object[] objs)
        {
            base.ChangeTable();
            for (int i = 0; i < 4; i++)
            {
                Game.EventSystem.Run("Fish_OtherPlayer_Leave", (EPlayerPosition) i);
            }

            pos = (int)objs[0];
            ClearForPause();
            cancellationTokenSource = new CancellationTokenSource();
            EnterGameAsync(cancellationTokenSource.Token,true,true).Coroutine();
        }

        /// <summary>
        /// Loads the BncfBaiKe package, shows the lock rules panel, and adds the three big-win
        /// panels in a hidden state.
        /// </summary>
        protected override async ETVoid LoadBaikeAsync()
        {
            await GameScene.AddPackageAsync("fish_bncf/BncfBaiKe");
            GameScene.AddComponent<FUIFish_LockRulesComponent>().Show();

            GameScene.AddComponent<FUIFish_BigWinComponent>().Hide();
            GameScene.AddComponent<FUIGoldenWealth_BigWinComponent>().Hide();
            GameScene.AddComponent<FUIJurassic_BigWinComponent>().Hide();
        }

        /// <summary>
        /// Creates FUIBncfBaiKeComponent on the first call, reuses it afterwards, and shows it on
        /// every call.
        /// </summary>
        public override void BaiKe()
        {
            base.BaiKe();
            FUIBncfBaiKeComponent fuiBncfBaiKeComponent = GameScene.GetComponent<FUIBncfBaiKeComponent>();
            if (fuiBncfBaiKeComponent == null)
            {
                fuiBncfBaiKeComponent = GameScene.AddComponent<FUIBncfBaiKeComponent>();
            }
            fuiBncfBaiKeComponent.Show();
        }

        /// <summary>
        /// Adds DiffValue to a player's score only when the table is ready, the id resolves to a
        /// player, and that player is in the Work state. In any other case the message is dropped.
        /// </summary>
        public override void M2C_SystemHandler(M2C_SysItem info)
        {
            if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished == false)
            {
                return;
            }

            Player player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerById(info.PlayerId);
            if (player == null)
            {
                return;
            }

            if (player.PlayerState != EPlayerState.Work)
            {
                return;
            }

            player.AddScore(info.DiffValue);
        }

        /// <summary>
        /// Ignored until the table finished entering. Otherwise it frees the seat and updates the
        /// chat, passing BLJ to both Leave and Level, and then fires the same leave event
        /// ChangeTable fires.
        /// </summary>
        public override void M2C_Other_Leave_RoomHandler(M2C_Other_Leave_Room info)
        {
            if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished == false)
            {
                return;
            }

            Game.Scene.GetComponent<PlayerComponent>().Leave(info.Pos, info.BLJ);
            GameScene.GetComponent<FUIFishRoomChatComponent>().Level((EPlayerPosition)info.Pos, info.BLJ);
            Game.EventSystem.Run("Fish_OtherPlayer_Leave", (EPlayerPosition)info.Pos);
        }

        /// <summary>
        /// Seats the joining player with the fields from the message and its ShowInfo, then adds
        /// them to the room chat. Dropped before the table is ready.
        /// </summary>
        public override void M2C_Other_Enter_RoomHandler(M2C_Other_Enter_Room info)
        {
            if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished == false)
            {
                return;
            }

            Game.Scene.GetComponent<PlayerComponent>().Join(info.Pos, info.PlayerId, info.ShowInfo.Name, info.ShowInfo.FGold, info.Yumao,info.ShowInfo.Pic,info.Nb1Pb,info.ShowInfo.PlayerType,info.ShowInfo.Vip,info.ShowInfo.PlayerState,info.ShowInfo.HeadFrame);
            GameScene.GetComponent<FUIFishRoomChatComponent>().Join((EPlayerPosition)info.Pos, info.PlayerId);
        }

        public override bool isNewBridGame()
        {
            return true;
        }

        /// <summary>
        /// Frees info.Pos, passing false where the other leave handler passes BLJ. Unlike that
        /// handler, it fires no Fish_OtherPlayer_Leave event.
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

        /// <summary>
        /// Config and transmit components come first, and the packages and the room-info and tool
        /// bundles load before any gameplay component is added. CannonRateSelectComponent is added
        /// only after the first entry, so rebuilds, which call EnterGameAsync directly, never add
        /// it again.
        /// </summary>
        private async ETTask EnterScene()
        {
            GameScene.AddComponent<FishConfigComponent>();
            GameScene.AddComponent<TransmitMessageComponent>();

            // The token is created after the packages load, so a pause during loading has no entry
            // to cancel and resume rebuilds nothing.
            cancellationTokenSource = null;
            await GameScene.AddPackageAsync("fish_allgame/FishAllGame");
            await GameScene.AddPackageAsync("fish_new_common/FishNewCommon");
			await GameScene.AddPackageAsync("Novice");
            await GameScene.LoadBundleAsync(FishHelper.FishInGameRoomInfoBundleName);
            await GameScene.LoadBundleAsync(FishHelper.FishInGameToolBundleName);
            cancellationTokenSource = new CancellationTokenSource();
            await EnterGameAsync(cancellationTokenSource.Token);
            GameScene.AddComponent<CannonRateSelectComponent>();
        }

        /// <summary>
        /// Builds the table for seat pos. isForPause skips LoaderComponent.Finish, and
        /// isChangeTable also removes FUIGameLoadComponent. Any exception is logged and not
        /// rethrown, so callers get a completed task even when entry stopped midway.
        /// </summary>
        private async ETTask EnterGameAsync(CancellationToken cancellationToken,bool isForPause = false,bool isChangeTable = false)
        {
            try
            {
                bool isCancel = false;
                // If the token is already cancelled, Register runs the callback at once. Otherwise
                // a pause flips isCancel while the await below is pending.
                cancellationToken.Register(() => { isCancel = true; });
                Game.EventSystem.Run("ShowWaitingDefault");
                GameScene.AddComponent<PlayerComponent, EPlayerPosition>((EPlayerPosition)pos);

                GameScene.AddComponent<FUIFishRoomChatComponent>().SelfJoin((EPlayerPosition)pos);
                Game.Scene.AddComponent<FishPrefabManagerComponent>();
                Game.Scene.AddComponent<FishShakeCameraComponent>();
                GameScene.AddComponent<FUICollectKeyMainComponent>().Hide();
                GameScene.AddComponent<FUIGoldenWealthMainComponent>().Hide();

                GameScene.AddComponent<FishDropManagerComponent>();
                GameScene.AddComponent<InGameBaWangLongComponent>();
                GameScene.AddComponent<InGameGhostShipComponent>();
                GameScene.AddComponent<InGameLionBridComponent>();
                GameScene.AddComponent<InGameBossEffectPoolComponent>();
                GameScene.AddComponent<FishJurassicBossCommingComponent>();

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
                GameScene.AddComponent<FUINoviceGuideComponent, string>("Fish_BNCF_Game");
                GameScene.AddComponent<FUINoviceDialogComponent>()?.Hide();

                
                Game.Scene.GetComponent<FUIChatComponent>().Init(true);

                // This is the only await between Register and setting the ready flag, so it is the
                // window in which a pause marks this entry as cancelled.
                await FishHelper.EnterGameAsync(cancellationToken);
                
                if (!isCancel)
                {
                    Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = true;
                }

                if (!isForPause)
                {
                    await Game.Scene.GetComponent<LoaderComponent>().Finish();
                }
                
                if (isChangeTable)
                {
                    Game.Scene.RemoveComponent<FUIGameLoadComponent>();
                }
               
                // A cancelled entry stops here with its components added but not initialised and
                // without running HideWaiting. A rebuild on resume removes those components.
                if (isCancel)
                {
                    return;
                }
                // Reached only by an entry that was not cancelled. If PlayerComponent is absent,
                // the ?. skips the whole arrow chain.
                Game.Scene.GetComponent<CoinComponent>().InitCoin(10);
                Game.Scene.GetComponent<ScoreComponent>().InitScore(5);
                Game.Scene.GetComponent<BulletComponent>().InitBullet();
                Game.Scene.GetComponent<FishNetComponent>().InitFishNet();
                Game.Scene.GetComponent<PlayerComponent>()?.Self.CannonShow.InitArrow();
                Game.Scene.GetComponent<InGameCannonComponent>().SetInvert();
                Game.Scene.GetComponent<FishInputComponent>().Init();
                // Points the shared FlyGoldTransformComponent at this seat's gold fly position, in
                // fish screen coordinates.
                FlyGoldTransformComponent.Instance.SetPos(Game.Scene.GetComponent<FishDropManagerComponent>().GetGoldFlyPos((EPlayerPosition)pos), EPosType.FishScreenPos);

                FishNoviceGuideHelper.InitState();
                // A FishEventComponent left from an earlier entry is removed, so each entry adds a
                // fresh one.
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
        /// Undoes EnterGameAsync before it runs again. It releases the locks and resets the input
        /// camera while FishInputComponent still exists, with ?. skipping that step if it is
        /// missing. It then sends HideHuoniaogongTransmit and removes the gameplay components from
        /// Game.Scene. IsEnterTableFinished, FUIChatComponent and CannonRateSelectComponent are
        /// left untouched.
        /// </summary>
        private void ClearForPause()
        {
            FishHelper.LockMode(ELockMode.None);
            FishHelper.LockSkillFish(0, 0);
            Game.Scene.GetComponent<FishInputComponent>()?.SetCamera();

            Game.Scene.GetComponent<TransmitMessageComponent>().Send(JsonHelper.ToJson(new HideHuoniaogongTransmit()));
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
            Game.Scene.RemoveComponent<FUINoviceGuideComponent>();
            Game.Scene.RemoveComponent<FUINoviceDialogComponent>();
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
            Game.Scene.RemoveComponent<FUINoviceGuideComponent>();
            Game.Scene.RemoveComponent<FUINoviceDialogComponent>();
            Game.Scene.RemoveComponent<InGameToolComponent>();
            Game.Scene.RemoveComponent<InGameRoomInfoComponent>();
            Game.Scene.RemoveComponent<GoldenWealthTurnTableComponent>();
            Game.Scene.RemoveComponent<GoodsItemsPoolComponentpool>();
            Game.Scene.RemoveComponent<ShowGoodsItemsComponent>();
            Game.Scene.RemoveComponent<FishDropManagerComponent>();
            Game.Scene.RemoveComponent<FUICollectKeyMainComponent>();
            Game.Scene.RemoveComponent<FUIGoldenWealthMainComponent>();
            Game.Scene.RemoveComponent<InGameBaWangLongComponent>();
            Game.Scene.RemoveComponent<InGameGhostShipComponent>();
            Game.Scene.RemoveComponent<InGameLionBridComponent>();
            Game.Scene.RemoveComponent<InGameBossEffectPoolComponent>();
            Game.Scene.RemoveComponent<FishJurassicBossCommingComponent>();
            Game.Scene.RemoveComponent<FishPrefabManagerComponent>();
            Game.Scene.RemoveComponent<FishShakeCameraComponent>();
        }
    }
}
