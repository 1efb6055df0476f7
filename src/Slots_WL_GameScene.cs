/*
 * Builds and tears down the WL slot game scene on top of GameEntityScene, including a novice
 * guide. Entry waits for the base download and load, adds the game's UI components with popups
 * hidden, enters the game through the helper, requests free-game reconnect info, finishes the
 * loader and then initialises the novice guide state. A table change keeps the existing
 * components: it refreshes the main component, repeats the helper calls, removes the load
 * component and reinitialises the guide state.
 */
using DG.Tweening;
using ETModel;
using System;
using Unity.Linq;
using UnityEngine;
using UnityEngine.Networking;

namespace ETHotfix
{
    /// <summary>
    /// 游戏入口
    /// </summary>
    [GameScene("Slots_WL_Game")]
    public class Slots_WL_GameScene : GameEntityScene
    {
        public override async ETTask EnterSceneAsync(params object[] objs)
        {
            // The game components are added only after the base download and load have completed.
            await base.EnterSceneAsync(objs);
            await EnterSceneAsync();

        }

        public override ETTask LeaveSceneBeforeEnterOtherSceneAsync()
        {
            // The base runs first. Then the scene is cleared with RemoveAll, the tool and
            // drop-goods components are removed from Game.Scene, and the game's audio is unloaded.
            base.LeaveSceneBeforeEnterOtherSceneAsync();
            GameScene.RemoveAll();
            Game.Scene.RemoveComponent<FUIInGameToolComponent>();
            Game.Scene.RemoveComponent<FUISlots_DropGoodsComponent>();
            Game.Scene.GetComponent<MusicSoundComponent>().UnloadGameAudioResources();
            return ETTask.CompletedTask;
        }

        public override ETTask LeaveSceneAsync()
        {
            base.LeaveSceneAsync();
            // The leave completes with the room entry, since its task is what gets returned.
            return RoomHelper.EnterRoomAsync();

        }

        public override void OnApplicationPause(bool pause)
        {
            base.OnApplicationPause(pause);
        }

        public override void BaiKe()
        {
            
        }

        #region 代理

        /// <summary>
        /// 转庄结束
        /// </summary>
        public override void M2C_LZ_OverHandler(M2C_LZ_Over info)
        {

        }

        /// <summary>
        /// 其他玩家进入消息
        /// </summary>
        public override void M2C_Other_Enter_RoomHandler(M2C_Other_Enter_Room info)
        {
            
        }

        /// <summary>
        /// 离开房间消息
        /// </summary>
        public override void M2C_Other_Leave_RoomHandler(M2C_Other_Leave_Room info)
        {
           
        }

        /// <summary>
        /// 系统消息
        /// </summary>
        /// <param name="info"></param>
        public override void M2C_SystemHandler(M2C_SysItem info)
        {
           
        }

        #endregion

        #region 初始化

        private async ETTask EnterSceneAsync()
        {

            await EnterGameAsync();
        }

        /// <summary>
        /// 用于多桌 换桌
        /// </summary>
        /// <param name="objs"></param>
        public override void ChangeTable(params object[] objs)
        {
            // Arguments are not used. The change-table path runs as an unawaited coroutine over
            // the components from the first entry.
            EnterGameWithChangeTableAsync().Coroutine();
        }
        
        /// <summary>
        /// 进入游戏
        /// </summary>
        /// <returns></returns>
        private async ETTask EnterGameAsync()
        {
            // Popups are hidden as they are added. The novice guide component receives the game's
            // scene name, and its dialog starts hidden.
            GameScene.AddComponent<FUIWLMainComponent>();
            GameScene.AddComponent<FUISlots_WinComponent>().Hide();
            GameScene.AddComponent<FUIWLHelpComponent>().Hide();
            GameScene.AddComponent<FUIWLFreeGameComponent>().Hide();
            GameScene.AddComponent<FUIWLFreeGameWinComponent>().Hide();
            GameScene.AddComponent<FUIAwardNoticeComponent>();
            GameScene.GetComponent<FUIChatComponent>().Init(false);
            GameScene.AddComponent<FUICollectKeyMainComponent>().Hide();
            GameScene.AddComponent<FUINoviceGuideComponent,string>("Slots_WL_Game");
            GameScene.AddComponent<FUINoviceDialogComponent>().Hide();
            // Needs FUISlots_DropGoodsComponent on Game.Scene beforehand, because its gold screen
            // position is read with no null check.
            FlyGoldTransformComponent.Instance.SetPos(Game.Scene.GetComponent<FUISlots_DropGoodsComponent>().GetGoldScreenPos(), EPosType.FuiScreenPos);
            await SlotsWLHelper.EnterGameAsync();
            // The reconnect request is awaited after the helper entry, and only then is the table
            // marked entered.
            await SlotsWLHelper.RequestReconnectFreeGameInfo();
            Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = true;
            await Game.Scene.GetComponent<LoaderComponent>().Finish();
            // The guide state is initialised only after the loader has finished, and the waiting
            // indicator is hidden last.
            SlotsNoviceGuideHelper.InitState();
            Game.EventSystem.Run("HideWaiting");
        }

        private async ETTask EnterGameWithChangeTableAsync()
        {
            // Expects FUIWLMainComponent from the first entry to still be on Game.Scene.
            Game.Scene.GetComponent<FUIWLMainComponent>().ChangeTableRefreshInfo();
            await SlotsWLHelper.EnterGameAsync();
            await SlotsWLHelper.RequestReconnectFreeGameInfo();
            Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = true;
            // The base entry is not repeated on a table change, so the load component is removed
            // directly and the guide state is reinitialised.
            Game.Scene.RemoveComponent<FUIGameLoadComponent>();
            SlotsNoviceGuideHelper.InitState();
            Game.EventSystem.Run("HideWaiting");
        }

        #endregion
        private void ClearForPause()
        {
            Game.Scene.RemoveComponent<FUIInGameToolComponent>();
            Game.Scene.RemoveComponent<FUIWLMainComponent>();
            Game.Scene.GetComponent<FUISlots_WinComponent>()?.Hide();
            Game.Scene.GetComponent<FUIWLHelpComponent>()?.Hide();
            Game.Scene.GetComponent<FUIWLFreeGameComponent>()?.Hide();
            Game.Scene.GetComponent<FUIWLFreeGameWinComponent>()?.Hide();
            Game.Scene.RemoveComponent<FUISlots_WinComponent>();
            Game.Scene.RemoveComponent<FUIAwardNoticeComponent>();
            Game.Scene.RemoveComponent<FUIWLHelpComponent>();
            Game.Scene.RemoveComponent<FUIWLFreeGameComponent>();
            Game.Scene.RemoveComponent<FUIWLFreeGameWinComponent>();
            Game.Scene.RemoveComponent<FUINoviceGuideComponent>();
            Game.Scene.RemoveComponent<FUINoviceDialogComponent>();
        }
    }
}
