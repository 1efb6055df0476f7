/*
 * Sets up and tears down the FFF slots game scene. Entry adds the game's UI components, several of
 * them hidden until needed. It then caches where flying gold lands and asks SlotsFFFHelper to
 * enter the game and fetch any free-game state, before marking the table as entered and finishing
 * the loader. A table change keeps the existing main UI, refreshes it and repeats the two helper
 * requests without the loader. Leaving removes the scene's components, the shared tool and
 * drop-goods UI and the game audio, then returns to the room.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    //一定要使用特性，指定继承哪个类
    [GameScene("Slots_FFF_Game")]
    public class Slots_FFF_GameScene : GameEntityScene
    {
        /// <summary>
        /// The base entry runs first; the second await resolves to the private parameterless
        /// overload, which does the game-specific setup.
        /// </summary>
        public override async ETTask EnterSceneAsync(params object[] objs)
        {
            await base.EnterSceneAsync(objs);
            await EnterSceneAsync();
        }

        /// <summary>
        /// RemoveAll clears what was attached to GameScene. The tool and drop-goods components,
        /// which this class never adds, are then removed from Game.Scene on their own, and the game
        /// audio is unloaded last.
        /// </summary>
        public override ETTask LeaveSceneBeforeEnterOtherSceneAsync()
        {
            base.LeaveSceneBeforeEnterOtherSceneAsync();

            GameScene.RemoveAll();
            Game.Scene.RemoveComponent<FUIInGameToolComponent>();
            Game.Scene.RemoveComponent<FUISlots_DropGoodsComponent>();
            Game.Scene.GetComponent<MusicSoundComponent>().UnloadGameAudioResources();
            
            // Nothing in the teardown waits, so an already completed task is returned.
            return ETTask.CompletedTask;
        }

        public override ETTask LeaveSceneAsync()
        {
            base.LeaveSceneAsync();

            // Returning the room-entry task means a caller awaiting the leave finishes only once
            // the room is entered.
            return RoomHelper.EnterRoomAsync();
        }

        public override void OnApplicationPause(bool pause)
        {
            base.OnApplicationPause(pause);
        }

        #region 成组件函数 B开头

        public override void BaiKe()
        {   
        }

        #endregion

        #region MessageHandler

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
        #endregion
        
        private async ETTask EnterSceneAsync()
        {
            await EnterGameAsync();
        }

        public override void ChangeTable(params object[] objs)
        {
            // Coroutine starts the task without awaiting it, so ChangeTable returns before the
            // helper requests complete.
            EnterGameWithChangeTableAsync().Coroutine();
        }
    
        /// <summary>
        /// Order matters. The table-entered flag is set only after both helper awaits, the loader
        /// is finished after that, and the novice guide state and the waiting overlay come last.
        /// </summary>
        private async ETTask EnterGameAsync()
        {
            GameScene.AddComponent<FUIFFFMainComponent>();
            GameScene.AddComponent<FUISlots_WinComponent>().Hide();
            GameScene.AddComponent<FUIFFFAllWinComponent>().Hide();
            GameScene.AddComponent<FUIFFFHelpComponent>().Hide();
            GameScene.AddComponent<FUIFFF_FreeGameComponent>().Hide();
            GameScene.AddComponent<FUIFFF_FreeGameWinComponent>().Hide();
            GameScene.AddComponent<FUIAwardNoticeComponent>();
            // The chat component is fetched, not added, so it must already be present or this line
            // throws.
            GameScene.GetComponent<FUIChatComponent>().Init(false);
            GameScene.AddComponent<FUICollectKeyMainComponent>().Hide();//集字小游戏主界面
            GameScene.AddComponent<FUINoviceGuideComponent, string>("Slots_FFF_Game");
            GameScene.AddComponent<FUINoviceDialogComponent>()?.Hide();
            //缓存飞金币位置
            FlyGoldTransformComponent.Instance.SetPos
            (Game.Scene.GetComponent<FUISlots_DropGoodsComponent>().GetGoldScreenPos(),
                EPosType.FuiScreenPos);
            await SlotsFFFHelper.EnterGameAsync();
            await SlotsFFFHelper.RequestReconnectFreeGameInfo();
            // Anything reading this flag sees it set only after entry and the free-game reconnect
            // request have both completed.
            Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = true;
            await Game.Scene.GetComponent<LoaderComponent>().Finish();
            SlotsNoviceGuideHelper.InitState();
            Game.EventSystem.Run("HideWaiting");
        }
        
        /// <summary>
        /// Unlike first entry, the main UI is refreshed in place rather than rebuilt, and the game
        /// load component is removed directly instead of awaiting the loader's Finish.
        /// </summary>
        private async ETTask EnterGameWithChangeTableAsync()
        {
            Game.Scene.GetComponent<FUIFFFMainComponent>().ChangeTableRefreshInfo();
            await SlotsFFFHelper.EnterGameAsync();
            await SlotsFFFHelper.RequestReconnectFreeGameInfo();
            //轨道初始值
            Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = true;
            Game.Scene.RemoveComponent<FUIGameLoadComponent>();
            SlotsNoviceGuideHelper.InitState();
            Game.EventSystem.Run("HideWaiting");
        }
        
        /// <summary>
        /// Panels are hidden through null-conditional calls, so a component that is absent is
        /// skipped, and are then removed. The main UI, award notice and novice components are
        /// removed without hiding first.
        /// </summary>
        private void ClearForPause()
        {
            Game.Scene.RemoveComponent<FUIInGameToolComponent>();

            Game.Scene.RemoveComponent<FUIFFFMainComponent>();
            Game.Scene.GetComponent<FUISlots_WinComponent>()?.Hide();
            GameScene.GetComponent<FUIFFFAllWinComponent>()?.Hide();
            Game.Scene.GetComponent<FUIFFFHelpComponent>()?.Hide();
            Game.Scene.GetComponent<FUIFFF_FreeGameComponent>()?.Hide();
            Game.Scene.GetComponent<FUIFFF_FreeGameWinComponent>()?.Hide();
            
            Game.Scene.RemoveComponent<FUISlots_WinComponent>();
            Game.Scene.RemoveComponent<FUIAwardNoticeComponent>();
            Game.Scene.RemoveComponent<FUIFFFHelpComponent>();
            Game.Scene.RemoveComponent<FUIFFF_FreeGameComponent>();
            Game.Scene.RemoveComponent<FUIFFF_FreeGameWinComponent>();
            Game.Scene.RemoveComponent<FUIFFFAllWinComponent>();
            
            Game.Scene.RemoveComponent<FUINoviceGuideComponent>();
            Game.Scene.RemoveComponent<FUINoviceDialogComponent>();
        }
        
    }
}
