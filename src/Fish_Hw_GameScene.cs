/*
 * Runs the client side of the scene registered as Fish_Hw_Game. EnterScene loads the shared and
 * Novice packages plus the room-info and tool bundles. EnterGameAsync then adds the gameplay
 * components, including skill, special bullet and position management, awaits
 * FishHelper.EnterGameAsync, and initialises them. A CancellationTokenSource links entry to app
 * pause: pausing cancels a running entry, and a qualifying resume or ChangeTable clears the table
 * through ClearForPause and enters again. The server seat and score handlers do nothing until
 * RoomTableComponent.IsEnterTableFinished is set, which only a non-cancelled entry does.
 */
using System;
using System.Threading;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [GameScene("Fish_Hw_Game")]

    public class Fish_Hw_GameScene : GameEntityScene
    {
        /// <summary>
        /// Seat index from objs[0], used as EPlayerPosition for the local player, the chat seat and
        /// the gold fly position.
        /// </summary>
        private int pos;

        /// <summary>
        /// Null while packages load, then one source per entry. A cancelled source is what tells a
        /// resume to rebuild.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;

        /// <summary>
        /// objs[0] must hold a boxed int. The seat is stored after the base entry finishes and
        /// before any package loads.
        /// </summary>
        public override async ETTask EnterSceneAsync(params object[] objs)
        {
            await base.EnterSceneAsync(objs);

            this.pos = (int)objs[0];
            await EnterScene();
        }

        /// <summary>
        /// Removes every GameScene component, then the prefab manager from Game.Scene, where
        /// EnterGameAsync adds it. It then unloads bundles and game audio and returns an already
        /// completed task.
        /// </summary>
        public override ETTask LeaveSceneBeforeEnterOtherSceneAsync()
        {
            base.LeaveSceneBeforeEnterOtherSceneAsync();
            this.GameScene.RemoveAllComponent();
            
            Game.Scene.RemoveComponent<FishPrefabManagerComponent>();
            GameScene.UnloadAllBundles();
            Game.Scene.GetComponent<MusicSoundComponent>().UnloadGameAudioResources();
            //资源卸载
            return ETTask.CompletedTask;
        }

        /// <summary>
        /// Returns the room entry task, so leaving this game ends in the room.
        /// </summary>
        public override ETTask LeaveSceneAsync()
        {
            base.LeaveSceneAsync();
            return RoomHelper.EnterRoomAsync();
        }

        /// <summary>
        /// Pausing removes nothing. It only clears the aiming and skill-fish locks, cancels any
        /// entry and marks the table not ready. The teardown waits for a resume that passes the
        /// checks below.
        /// </summary>
        public override void OnApplicationPause(bool pause)
        {
            base.OnApplicationPause(pause);
            if (pause)
            {
                FishHelper.LockMode(ELockMode.None);
                FishHelper.LockSkillFish(0, 0);

                // Cancelling makes a running EnterGameAsync skip its init steps and leave the
                // table not ready; resume then rebuilds it.
                cancellationTokenSource?.Cancel();
                // Cleared whether or not an entry was running, so server messages are ignored
                // until a later entry completes.
                Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = false;

            }
            else
            {
                // Rebuild on resume only after a finished first load, when not timed out and when
                // the pause cancelled an entry.
                if (RoomHelper.IsTimeoutLeaveGame || Game.Scene.GetComponent<LoaderComponent>().Progress != 100 || cancellationTokenSource?.IsCancellationRequested != true)
                {
                    // Example: pausing during EnterScene's package loads leaves the source null,
                    // null != true is true, and resume stops here. After a completed load with
                    // Progress 100, the pause cancelled a live source, and the rebuild runs.
                    return;
                }

                // Clears the old components before EnterGameAsync adds the same types. isForPause
                // true skips LoaderComponent.Finish, and Coroutine starts the rebuild without
                // waiting.
                ClearForPause();
                cancellationTokenSource = new CancellationTokenSource();
                EnterGameAsync(cancellationTokenSource.Token,true,false).Coroutine();
            }
        }

        /// <summary>
        /// Switches table without leaving the scene. It fires Fish_OtherPlayer_Leave for positions
        /// 0 to 3, stores the new seat, and clears the table, which also marks it not ready. It
        /// then enters again with isChangeTable true.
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
        /// The result of GetComponent is used without a null check, so InGameSkillComponent, which
        /// EnterGameAsync adds, must exist when this runs.
        /// </summary>
        protected override async ETVoid LoadBaikeAsync()
        {
            await GameScene.AddPackageAsync("fish_hw/HwBaiKe");
            GameScene.GetComponent<InGameSkillComponent>().ShowTip();
        }

        /// <summary>
        /// Creates FUIHwBaiKeComponent once and shows it on every call.
        /// </summary>
        public override void BaiKe()
        {
            base.BaiKe();
            FUIHwBaiKeComponent fuiHwBaiKeComponent = GameScene.GetComponent<FUIHwBaiKeComponent>();
            if (fuiHwBaiKeComponent == null)
            {
                fuiHwBaiKeComponent = GameScene.AddComponent<FUIHwBaiKeComponent>();
            }
            fuiHwBaiKeComponent.Show();
        }

        public override bool isNewBridGameContainHw()
        {
            return true;
        }

        /// <summary>
        /// Adds DiffValue only when the table is ready, the id resolves to a player, and that
        /// player is in the Work state. In any other case the message is dropped.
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
        /// Gated on the table being ready. It removes the seat and updates the chat with the BLJ
        /// flag, then fires Fish_OtherPlayer_Leave for that position.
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
        /// Joins the new player at info.Pos from the message and ShowInfo fields and adds them to
        /// the room chat. Dropped before the table is ready.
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

        /// <summary>
        /// Frees info.Pos with false in both calls and fires no leave event.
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
        /// CannonRateSelectComponent is added only after the first entry. Resume and ChangeTable
        /// call EnterGameAsync directly, so they never add it again.
        /// </summary>
        private async ETTask EnterScene()
        {
            // Created after loading, so a pause while the packages load has no entry to cancel
            // and resume rebuilds nothing.
            cancellationTokenSource = null;
            GameScene.AddComponent<FishConfigComponent>();
            GameScene.AddComponent<TransmitMessageComponent>();

            await GameScene.AddPackageAsync("fish_allgame/FishAllGame");
            await GameScene.AddPackageAsync("Novice");
            await GameScene.LoadBundleAsync(FishHelper.FishInGameRoomInfoBundleName);
            await GameScene.LoadBundleAsync(FishHelper.FishInGameToolBundleName);
            cancellationTokenSource = new CancellationTokenSource();
            await EnterGameAsync(cancellationTokenSource.Token);
            GameScene.AddComponent<CannonRateSelectComponent>();
        }

        /// <summary>
        /// Adds the components for seat pos, waits on FishHelper.EnterGameAsync, and initialises
        /// the components unless cancelled. Exceptions are logged and not rethrown, so callers get
        /// a completed task either way.
        /// </summary>
        private async ETTask EnterGameAsync(CancellationToken cancellationToken, bool isForPause = false, bool isChangeTable = false)
        {
            try
            {
                bool isCancel = false;
                // Register runs the callback at once if the token is already cancelled. Otherwise
                // a pause flips isCancel while the await below is pending.
                cancellationToken.Register(() => { isCancel = true; });
                Game.EventSystem.Run("ShowWaitingDefault");
                GameScene.AddComponent<PlayerComponent, EPlayerPosition>((EPlayerPosition)pos);
                GameScene.AddComponent<FUIFishRoomChatComponent>().SelfJoin((EPlayerPosition)pos);
                Game.Scene.AddComponent<FishPrefabManagerComponent>();
                GameScene.AddComponent<FishShakeCameraComponent>();

                GameScene.AddComponent<FishDropManagerComponent>();
                GameScene.AddComponent<FishPositionManagerComponent>();
                GameScene.AddComponent<FUIGoldenWealthMainComponent>().Hide();
                GameScene.AddComponent<FUICollectKeyMainComponent>().Hide();
                GameScene.AddComponent<FishComponent>();
                GameScene.AddComponent<FishBgComponent>();
                GameScene.AddComponent<InGameToolComponent>();
                GameScene.AddComponent<InGameSkillComponent>();
                GameScene.AddComponent<FishGenerateComponent>();
                GameScene.AddComponent<FishCommingComponent>();
                GameScene.AddComponent<InGameCannonComponent>();
                GameScene.AddComponent<FUIAwardNoticeComponent>();
                GameScene.AddComponent<ShowGoodsItemsComponent>();
                GameScene.AddComponent<InGameRoomInfoComponent>();
                GameScene.AddComponent<FishDieBoomEffectComponent>();
                GameScene.AddComponent<FishBossCommingComponent>();
                GameScene.AddComponent<FishHwBossCommingComponent>();
                GameScene.AddComponent<GoldenWealthTurnTableComponent>();
                GameScene.AddComponent<InGameBullComponent>();
                GameScene.AddComponent<InGameZombieComponent>();
                GameScene.AddComponent<InGameVampireComponent>();
                GameScene.AddComponent<InGameThunderComponent>();
                GameScene.AddComponent<InGameBullEffectComponent>();
                GameScene.AddComponent<InGameFirePhoenixComponent>();
                GameScene.AddComponent<InGameBeautyPeopleFishComponent>();
                GameScene.AddComponent<InGameLightningDragonComponent>();
                GameScene.AddComponent<InGameFireDragonComponent>();
                GameScene.AddComponent<CoinComponent>();
                GameScene.AddComponent<ScoreComponent>();
                GameScene.AddComponent<ScoreFlyComponent>();
                GameScene.AddComponent<BulletComponent>();
                GameScene.AddComponent<FishNetComponent>();
                GameScene.AddComponent<SpecialBulletComponent>();
                GameScene.AddComponent<GoodsItemsPoolComponentpool>();
                GameScene.AddComponent<InGameHw_BossEffectPoolComponent>();
                GameScene.AddComponent<FishInputComponent>().SetFireFrequecy(0.16f);
                GameScene.AddComponent<FUINoviceGuideComponent, string>("Fish_Hw_Game");
                GameScene.AddComponent<FUINoviceDialogComponent>()?.Hide();
                
                Game.Scene.GetComponent<FUIChatComponent>().Init(true);

                // The only await between Register and setting the ready flag, so this is the
                // window in which a pause marks the entry as cancelled.
                await FishHelper.EnterGameAsync(cancellationToken);
                
                // A cancelled entry leaves the flag false, which keeps the message handlers closed
                // until the rebuild on resume sets it.
                if (!isCancel)
                {
                    Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = true;
                }

                // Only the first entry awaits the loader's Finish. Rebuilds after a pause or a
                // table change pass isForPause true.
                if (!isForPause)
                {
                    await Game.Scene.GetComponent<LoaderComponent>().Finish();
                }
                
                if (isChangeTable)
                {
                    Game.Scene.RemoveComponent<FUIGameLoadComponent>();
                }
               
                
                // Cancelled entries return before any Init call and without raising HideWaiting.
                // Their components stay until ClearForPause removes them on resume.
                if (isCancel)
                {
                    return;
                }
                // Reached only by an entry that was not cancelled. Special bullets are initialised
                // between coins and scores, and ?. skips the InitArrow_Hw chain when
                // PlayerComponent is absent.
                Game.Scene.GetComponent<CoinComponent>().InitCoin(3);
                Game.Scene.GetComponent<SpecialBulletComponent>().Init();
                Game.Scene.GetComponent<ScoreComponent>().InitScore(2);
                Game.Scene.GetComponent<BulletComponent>().InitBullet();
                Game.Scene.GetComponent<FishNetComponent>().InitFishNet();
                Game.Scene.GetComponent<PlayerComponent>()?.Self.CannonShow.InitArrow_Hw();
                Game.Scene.GetComponent<InGameCannonComponent>().SetInvert();
                Game.Scene.GetComponent<FishInputComponent>().Init();
                // Sets the shared gold fly target to this seat's drop position, in fish screen
                // coordinates.
                FlyGoldTransformComponent.Instance.SetPos(Game.Scene.GetComponent<FishDropManagerComponent>().GetGoldFlyPos((EPlayerPosition)pos), EPosType.FishScreenPos);

                FishNoviceGuideHelper.InitState();
                // Removes a leftover FishEventComponent so each entry adds a fresh one.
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
        /// Reverses EnterGameAsync so it can add its components again. It first marks the table not
        /// ready, which closes the message handlers during ChangeTable as well as resume. It then
        /// releases the locks and removes the gameplay components, the camera shake and the prefab
        /// manager from Game.Scene. FUIChatComponent and CannonRateSelectComponent stay.
        /// </summary>
        private void ClearForPause()
        {
            Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = false;
            FishHelper.LockMode(ELockMode.None);
            FishHelper.LockSkillFish(0, 0);
            // Runs before FishInputComponent is removed below, and ?. skips the call if there is
            // none.
            Game.Scene.GetComponent<FishInputComponent>()?.SetCamera();
            Game.Scene.RemoveComponent<PlayerComponent>();
            Game.Scene.RemoveComponent<FishComponent>();
            Game.Scene.RemoveComponent<BulletComponent>();
            Game.Scene.RemoveComponent<CoinComponent>();
            Game.Scene.RemoveComponent<ScoreComponent>();
            Game.Scene.RemoveComponent<ScoreFlyComponent>();
            Game.Scene.RemoveComponent<FishDieBoomEffectComponent>();
            Game.Scene.RemoveComponent<FishHw_LockRuleComponent>();
            Game.Scene.RemoveComponent<FishNetComponent>();
            Game.Scene.RemoveComponent<SpecialBulletComponent>();
            Game.Scene.RemoveComponent<InGameCannonComponent>();
            Game.Scene.RemoveComponent<FishBgComponent>();
            Game.Scene.RemoveComponent<FishCommingComponent>();
            Game.Scene.RemoveComponent<FishGenerateComponent>();
            Game.Scene.RemoveComponent<FishInputComponent>();
            Game.Scene.RemoveComponent<FUIAwardNoticeComponent>();
            Game.Scene.RemoveComponent<FUIFishRoomChatComponent>();
            Game.Scene.RemoveComponent<FishEventComponent>();
            Game.Scene.RemoveComponent<InGameToolComponent>();
            Game.Scene.RemoveComponent<InGameSkillComponent>();
            Game.Scene.RemoveComponent<InGameRoomInfoComponent>();
            Game.Scene.RemoveComponent<GoodsItemsPoolComponentpool>();
            Game.Scene.RemoveComponent<ShowGoodsItemsComponent>();
            Game.Scene.RemoveComponent<FishDropManagerComponent>();
            Game.Scene.RemoveComponent<FUICollectKeyMainComponent>();
            Game.Scene.RemoveComponent<FishBossCommingComponent>();
            Game.Scene.RemoveComponent<FishHwBossCommingComponent>();
            Game.Scene.RemoveComponent<InGameHw_BossEffectPoolComponent>();
            Game.Scene.RemoveComponent<InGameZombieComponent>();
            Game.Scene.RemoveComponent<InGameVampireComponent>();
            Game.Scene.RemoveComponent<InGameBullComponent>();
            Game.Scene.RemoveComponent<InGameBullEffectComponent>();
            Game.Scene.RemoveComponent<InGameFirePhoenixComponent>();
            Game.Scene.RemoveComponent<InGameBeautyPeopleFishComponent>();
            Game.Scene.RemoveComponent<InGameLightningDragonComponent>();
            Game.Scene.RemoveComponent<InGameFireDragonComponent>();
            Game.Scene.RemoveComponent<GoldenWealthTurnTableComponent>();
            Game.Scene.RemoveComponent<InGameThunderComponent>();
            Game.Scene.RemoveComponent<FUINoviceGuideComponent>();
            Game.Scene.RemoveComponent<FUINoviceDialogComponent>();
            Game.Scene.RemoveComponent<FUIGoldenWealthMainComponent>();
            Game.Scene.RemoveComponent<FishPositionManagerComponent>();
            Game.Scene.RemoveComponent<FishShakeCameraComponent>();
            Game.Scene.RemoveComponent<FishPrefabManagerComponent>();
        }
    }
}
