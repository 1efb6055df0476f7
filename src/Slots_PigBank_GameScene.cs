/*
 * Sets up and tears down the PigBank slots scene. Entry adds the main, win, help, free-game-win,
 * test and award notice UI components, caches the flying-gold screen position, and awaits
 * SlotsPigBankHelper's game entry and free-game reconnect request. Only then is the table marked
 * as entered and the loader finished. A table change refreshes the existing main UI and repeats
 * the two helper requests without the loader. Leaving clears the scene, the shared tool and
 * drop-goods components and game audio, then enters the room.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [GameScene("Slots_PigBank_Game")]
    public class Slots_PigBank_GameScene : GameEntityScene
    {
        /// <summary>
        /// Base entry first, then the private parameterless overload does the PigBank setup.
        /// </summary>
        public override async ETTask EnterSceneAsync(params object[] objs)
        {
            await base.EnterSceneAsync(objs);
            await EnterSceneAsync();
        }

        public override ETTask LeaveSceneBeforeEnterOtherSceneAsync()
        {
            base.LeaveSceneBeforeEnterOtherSceneAsync();

            // GameScene is emptied in one call, then the tool and drop-goods components on
            // Game.Scene are removed individually and the audio is unloaded.
            GameScene.RemoveAll();
            Game.Scene.RemoveComponent<FUIInGameToolComponent>();
            Game.Scene.RemoveComponent<FUISlots_DropGoodsComponent>();
            Game.Scene.GetComponent<MusicSoundComponent>().UnloadGameAudioResources();

            return ETTask.CompletedTask;
        }

        public override ETTask LeaveSceneAsync()
        {
            base.LeaveSceneAsync();

            // Returns the room-entry task, so awaiting the leave waits for the room.
            return RoomHelper.EnterRoomAsync();
        }

        public override void OnApplicationPause(bool pause)
        {
            base.OnApplicationPause(pause);
        }
        
        #region MessageHandler
        
        public override void M2C_SystemHandler(M2C_SysItem info)
        {
        }

        public override void M2C_Other_Leave_RoomHandler(M2C_Other_Leave_Room info)
        {
        }

        public override void M2C_Other_Enter_RoomHandler(M2C_Other_Enter_Room info)
        {
        }

        public override void M2C_LZ_OverHandler(M2C_LZ_Over info)
        {
      
        }
        #endregion
        
        private async ETTask EnterSceneAsync()
        {
            await EnterGameAsync();
        }
        
        public override void ChangeTable(params object[] objs)
        {
            // Coroutine runs the table change without awaiting it, so this method returns
            // immediately.
            EnterGameWithChangeTableAsync().Coroutine();
        }
    
        /// <summary>
        /// The flag is set only after both helper awaits; the waiting overlay is hidden only once
        /// the loader has finished.
        /// </summary>
        private async ETTask EnterGameAsync()
        {
            GameScene.AddComponent<FUIPigBankMainComponent>();
            GameScene.AddComponent<FUICollectKeyMainComponent>().Hide();
            GameScene.AddComponent<FUISlots_WinComponent>().Hide();
            GameScene.AddComponent<FUIPigBankHelpComponent>().Hide();
            GameScene.AddComponent<FUIPigBank_FreeGameWinComponent>().Hide();
            GameScene.AddComponent<FUIAwardNoticeComponent>();
            GameScene.AddComponent<FUIPigBankTestComponent>();
            // The chat component is fetched from Game.Scene, not added, so it must already exist
            // there.
            Game.Scene.GetComponent<FUIChatComponent>().Init(false);
            //缓存飞金币位置
            FlyGoldTransformComponent.Instance.SetPos
            (Game.Scene.GetComponent<FUISlots_DropGoodsComponent>().GetGoldScreenPos(),
                EPosType.FuiScreenPos);
            await SlotsPigBankHelper.EnterGameAsync();
            await SlotsPigBankHelper.RequestReconnectFreeGameInfo();
            Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = true;
            await Game.Scene.GetComponent<LoaderComponent>().Finish();
            Game.EventSystem.Run("HideWaiting");
        }
        
        /// <summary>
        /// The main UI stays and is refreshed in place; since no loader runs on a table change, the
        /// game load component is removed directly.
        /// </summary>
        private async ETTask EnterGameWithChangeTableAsync()
        {
            Game.Scene.GetComponent<FUIPigBankMainComponent>().ChangeTableRefreshInfo();
            await SlotsPigBankHelper.EnterGameAsync();
            await SlotsPigBankHelper.RequestReconnectFreeGameInfo();
            //轨道初始值
            Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = true;
            Game.Scene.RemoveComponent<FUIGameLoadComponent>();
            Game.EventSystem.Run("HideWaiting");
        }
        
        /// <summary>
        /// After removing the tool and a main component, the win, free-game-win, test and help
        /// panels are hidden through null-conditional calls, so absent ones are skipped, and then
        /// removed along with the award notice.
        /// </summary>
        private void ClearForPause()
        {
            Game.Scene.RemoveComponent<FUIInGameToolComponent>();
            
            Game.Scene.RemoveComponent<FUIDFDCMainComponent>();
            Game.Scene.GetComponent<FUISlots_WinComponent>()?.Hide();
            Game.Scene.GetComponent<FUIPigBank_FreeGameWinComponent>()?.Hide();
            Game.Scene.GetComponent<FUIPigBankTestComponent>()?.Hide();
            Game.Scene.GetComponent<FUIPigBankHelpComponent>()?.Hide();
            
            Game.Scene.RemoveComponent<FUISlots_WinComponent>();
            Game.Scene.RemoveComponent<FUIAwardNoticeComponent>();
            
            Game.Scene.RemoveComponent<FUIPigBank_FreeGameWinComponent>();
            Game.Scene.RemoveComponent<FUIPigBankTestComponent>();
            
            Game.Scene.RemoveComponent<FUIPigBankHelpComponent>();
        }
    }
}
