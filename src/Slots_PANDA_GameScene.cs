/*
 * Sets up and tears down the PANDA slots scene. Entry adds the PANDA UI components, several hidden
 * until needed, and caches the flying-gold screen position. It then awaits SlotsPANDAHelper's game
 * entry and free-game reconnect request before marking the table as entered and finishing the
 * loader. A table change refreshes the existing main UI and repeats the two helper requests
 * without the loader. Leaving clears the scene, the shared tool and drop-goods components and game
 * audio, then returns to the room.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    //一定要使用特性，指定继承哪个类
    [GameScene("Slots_PANDA_Game")]
    public class Slots_PANDA_GameScene : GameEntityScene
    {
        /// <summary>
        /// Base entry runs before the game setup in the private parameterless overload.
        /// </summary>
        public override async ETTask EnterSceneAsync(params object[] objs)
        {
            await base.EnterSceneAsync(objs);
            await EnterSceneAsync();
        }

        public override ETTask LeaveSceneBeforeEnterOtherSceneAsync()
        {
            base.LeaveSceneBeforeEnterOtherSceneAsync();

            // GameScene is cleared in one call; the tool and drop-goods components, not added by
            // this class, are removed from Game.Scene separately before audio is unloaded.
            GameScene.RemoveAll();
            Game.Scene.RemoveComponent<FUIInGameToolComponent>();
            Game.Scene.RemoveComponent<FUISlots_DropGoodsComponent>();
            Game.Scene.GetComponent<MusicSoundComponent>().UnloadGameAudioResources();
            
            return ETTask.CompletedTask;
        }

        public override ETTask LeaveSceneAsync()
        {
            base.LeaveSceneAsync();

            // Awaiting this leave waits for the room entry to complete.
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
            // Started as a coroutine without awaiting, so ChangeTable returns while the helper
            // requests are still running.
            EnterGameWithChangeTableAsync().Coroutine();
        }
    
        /// <summary>
        /// The table-entered flag is set only after both helper awaits, and the waiting overlay is
        /// hidden only after the loader has finished.
        /// </summary>
        private async ETTask EnterGameAsync()
        {
            GameScene.AddComponent<FUIPANDAMainComponent>();
            GameScene.AddComponent<FUISlots_WinComponent>().Hide();
            GameScene.AddComponent<FUIPANDAHelpComponent>().Hide();
            GameScene.AddComponent<FUIPANDAFreeGameComponent>().Hide();
            GameScene.AddComponent<FUIPANDAFreeGameWinComponent>().Hide();
            GameScene.AddComponent<FUIPANDATurnTableComponent>().Hide();
            GameScene.AddComponent<FUIPANDAWuLianComponent>().Hide();
            GameScene.AddComponent<FUIAwardNoticeComponent>();
            // The chat component is fetched rather than added, so it must already be on the game
            // scene.
            GameScene.GetComponent<FUIChatComponent>().Init(false);
            GameScene.AddComponent<FUICollectKeyMainComponent>().Hide();//集字小游戏主界面
            //缓存飞金币位置
            FlyGoldTransformComponent.Instance.SetPos
            (Game.Scene.GetComponent<FUISlots_DropGoodsComponent>().GetGoldScreenPos(),
                EPosType.FuiScreenPos);
            await SlotsPANDAHelper.EnterGameAsync();
            await SlotsPANDAHelper.RequestReconnectFreeGameInfo();
            Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = true;
            await Game.Scene.GetComponent<LoaderComponent>().Finish();
            Game.EventSystem.Run("HideWaiting");
        }
        
        /// <summary>
        /// The main UI is kept and refreshed rather than recreated, and the load component is
        /// removed directly because there is no loader to finish on a table change.
        /// </summary>
        private async ETTask EnterGameWithChangeTableAsync()
        {
            Game.Scene.GetComponent<FUIPANDAMainComponent>().ChangeTableRefreshInfo();
            await SlotsPANDAHelper.EnterGameAsync();
            await SlotsPANDAHelper.RequestReconnectFreeGameInfo();
            //轨道初始值
            Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = true;
            Game.Scene.RemoveComponent<FUIGameLoadComponent>();
            Game.EventSystem.Run("HideWaiting");
        }
        
        /// <summary>
        /// Removes the tool component, unsets the table-entered flag, then removes the main UI and
        /// the win, help, free-game, turntable and award notice panels without hiding them first.
        /// </summary>
        private void ClearForPause()
        {
            Game.Scene.RemoveComponent<FUIInGameToolComponent>();
            Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = false;
            Game.Scene.RemoveComponent<FUIPANDAMainComponent>();
            Game.Scene.RemoveComponent<FUISlots_WinComponent>();
            Game.Scene.RemoveComponent<FUIPANDAHelpComponent>();
            Game.Scene.RemoveComponent<FUIPANDAFreeGameComponent>();
            Game.Scene.RemoveComponent<FUIPANDAFreeGameWinComponent>();
            Game.Scene.RemoveComponent<FUIPANDATurnTableComponent>();
            Game.Scene.RemoveComponent<FUIPANDAWuLianComponent>();
            Game.Scene.RemoveComponent<FUIAwardNoticeComponent>();
        }
        
    }
}
