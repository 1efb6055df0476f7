/*
 * Builds and tears down the WL_2 slot game scene on top of GameEntityScene. Entry waits for the
 * base download and load, adds the game's UI components with popups hidden, enters the game
 * through the helper, requests free-game reconnect info and then finishes the loader. A table
 * change keeps the existing components: it refreshes the main component, repeats the helper entry
 * and reconnect request, and removes the load component. Leaving clears the scene and unloads the
 * game's audio.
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
    [GameScene("Slots_WL_2_Game")]
    public class Slots_WL_2GameScene : GameEntityScene
    {
        public override async ETTask EnterSceneAsync(params object[] objs)
        {
            // The base download and load complete before any game component is added.
            await base.EnterSceneAsync(objs);
            await EnterSceneAsync();
        }

        public override ETTask LeaveSceneBeforeEnterOtherSceneAsync()
        {
            // After the base work, GameScene.RemoveAll clears the scene, the tool and drop-goods
            // components are removed from Game.Scene, and the game's audio is unloaded.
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
            // Leaving hands back the room-entry task, so awaiting the leave waits for the room to
            // be entered.
            return RoomHelper.EnterRoomAsync();

        }

        public override void OnApplicationPause(bool pause)
        {
            base.OnApplicationPause(pause);
        }

        public override void BaiKe()
        {
            base.BaiKe();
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
            // The passed arguments are ignored. The table-change path starts without being awaited
            // and reuses the components added at first entry.
            EnterGameWithChangeTableAsync().Coroutine();
        }
        
        /// <summary>
        /// 进入游戏
        /// </summary>
        /// <returns></returns>
        private async ETTask EnterGameAsync()
        {
            // The main component is added first and the popups are hidden as they are added. The
            // chat component is expected to be present already, since Init is called on it
            // directly.
            GameScene.AddComponent<FUIWL_2MainComponent>();
            GameScene.AddComponent<FUISlots_WinComponent>().Hide();
            GameScene.AddComponent<FUIWL_2HelpComponent>().Hide();
            GameScene.AddComponent<FUIWL_2FreeGameComponent>().Hide();
            GameScene.AddComponent<FUIWL_2FreeGameWinComponent>().Hide();
            GameScene.AddComponent<FUIWL_2JpWinComponent>().Hide();
            GameScene.AddComponent<FUIAwardNoticeComponent>();
            GameScene.AddComponent<FUICollectKeyMainComponent>().Hide();
            GameScene.GetComponent<FUIChatComponent>().Init(false);
            // FUISlots_DropGoodsComponent must already be on Game.Scene, because its gold screen
            // position is used without a null check.
            FlyGoldTransformComponent.Instance.SetPos(Game.Scene.GetComponent<FUISlots_DropGoodsComponent>().GetGoldScreenPos(), EPosType.FuiScreenPos);
            await SlotsWL_2Helper.EnterGameAsync();
            // The reconnect request follows the helper entry, and the table is marked entered only
            // after both have been awaited.
            await SlotsWL_2Helper.RequestReconnectFreeGameInfo();
            Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = true;
            // The loader's Finish is awaited before the waiting indicator is hidden.
            await Game.Scene.GetComponent<LoaderComponent>().Finish();
            Game.EventSystem.Run("HideWaiting");
        }

        private async ETTask EnterGameWithChangeTableAsync()
        {
            // Depends on FUIWL_2MainComponent from the first entry still being on Game.Scene.
            Game.Scene.GetComponent<FUIWL_2MainComponent>().ChangeTableRefreshInfo();
            await SlotsWL_2Helper.EnterGameAsync();
            await SlotsWL_2Helper.RequestReconnectFreeGameInfo();
            Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = true;
            // The table change skips the base entry, so the load component is removed here instead
            // of awaiting the loader's Finish.
            Game.Scene.RemoveComponent<FUIGameLoadComponent>();
            Game.EventSystem.Run("HideWaiting");
        }

        #endregion
        private void ClearForPause()
        {
            Game.Scene.RemoveComponent<FUIInGameToolComponent>();
            Game.Scene.RemoveComponent<FUIWL_2MainComponent>();
            Game.Scene.GetComponent<FUISlots_WinComponent>()?.Hide();
            Game.Scene.GetComponent<FUIWL_2HelpComponent>()?.Hide();
            Game.Scene.GetComponent<FUIWL_2FreeGameComponent>()?.Hide();
            Game.Scene.GetComponent<FUIWL_2FreeGameWinComponent>()?.Hide();
            Game.Scene.GetComponent<FUIWL_2JpWinComponent>()?.Hide();
            Game.Scene.RemoveComponent<FUISlots_WinComponent>();
            Game.Scene.RemoveComponent<FUIAwardNoticeComponent>();
            Game.Scene.RemoveComponent<FUIWL_2HelpComponent>();
            Game.Scene.RemoveComponent<FUIWL_2FreeGameComponent>();
            Game.Scene.RemoveComponent<FUIWL_2FreeGameWinComponent>();
            Game.Scene.RemoveComponent<FUIWL_2JpWinComponent>();
        }
    }
}
