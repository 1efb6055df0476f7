/*
 * Builds and tears down the Zeus slot game scene on top of GameEntityScene. Entry keeps the
 * arguments, waits for the base download and load, adds the game's UI components and novice guide,
 * and enters the game through the helper. It then either prepares a playback of a rank item or
 * asks for free-game reconnect info. ChangeTable repeats that build with new arguments and removes
 * the load component instead of finishing the loader. Clear resets the table flag, stops sound and
 * timers, and removes those components.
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
    [GameScene("Slots_Zeus_Game")]
    public class Slots_Zeus_GameScene : GameEntityScene
    {
        /// <summary>
        /// Holds the arguments from the latest entry or table change. More than one element means
        /// objs[1] is the M_RankItem to replay.
        /// </summary>
        private object[] objs;

        public override async ETTask EnterSceneAsync(params object[] objs)
        {
            // Assigned before awaiting the base so that EnterGameAsync, which runs after the base
            // download and load, reads these arguments.
            this.objs = objs;
            await base.EnterSceneAsync(objs);
            await EnterSceneAsync();
        }

        public override ETTask LeaveSceneBeforeEnterOtherSceneAsync()
        {
            // After the base work, GameScene.RemoveAll clears the scene, the tool, drop-goods and
            // FSM components are removed from Game.Scene, and the game's audio is unloaded.
            base.LeaveSceneBeforeEnterOtherSceneAsync();
            GameScene.RemoveAll();
            Game.Scene.RemoveComponent<FUIInGameToolComponent>();
            Game.Scene.RemoveComponent<FUISlots_DropGoodsComponent>();
            Game.Scene.RemoveComponent<SlotsZeusMainFSMComponent>();
            Game.Scene.GetComponent<MusicSoundComponent>().UnloadGameAudioResources();
            return ETTask.CompletedTask;
        }

        public override ETTask LeaveSceneAsync()
        {
            base.LeaveSceneAsync();
            // Returning the room-entry task makes anyone awaiting the leave wait for the room
            // entry.
            return RoomHelper.EnterRoomAsync();

        }

        public override void OnApplicationPause(bool pause)
        {
            base.OnApplicationPause(pause);
            // On resume, the main component's FSM sound value is reset to None, provided the main
            // component is still present.
            if (!pause)
            {
                if (Game.Scene.GetComponent<FUIZeusMainComponent>() != null)
                {
                    Game.Scene.GetComponent<FUIZeusMainComponent>().FSMComponent.E_Zeus_Sound = E_Zeus_Sound.None;
                }
            }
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
            // The arguments are swapped before the rebuild so that playback or normal play is
            // decided from the new values. The rebuild is not awaited.
            this.objs = objs;
            EnterGameAsync(true).Coroutine();
        }

        public override void Clear()
        {
            // The table-entered flag is cleared and sound and timers are stopped before any
            // component removal. The playback pair is removed only when a playback component
            // exists.
            Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = false;
            MusicSoundComponent.Instance.StopAllSound();
            MusicSoundComponent.Instance.StopGameMusic();
            TimerComponent.Instance.CancelToken();
            Game.Scene.RemoveComponent<FUIInGameToolComponent>();
            Game.Scene.RemoveComponent<FUISlots_DropGoodsComponent>();
            Game.Scene.RemoveComponent<SlotsZeusMainFSMComponent>();
            Game.Scene.RemoveComponent<SlotsHelperComponent>();
            Game.Scene.RemoveComponent<FUIZeusMainComponent>();
            Game.Scene.RemoveComponent<FUIZeus_BigWinComponent>();
            Game.Scene.RemoveComponent<FUIZeus_HelpComponent>();
            Game.Scene.RemoveComponent<FUIZeus_FreeGameAddComponent>();
            Game.Scene.RemoveComponent<FUIZeus_FreeGameWinComponent>();
            Game.Scene.RemoveComponent<FUIAwardNoticeComponent>();
            Game.Scene.RemoveComponent<FUIZeus_BuyFree_DialogComponent>();
            Game.Scene.RemoveComponent<FUICollectKeyMainComponent>();
            Game.Scene.RemoveComponent<FUINoviceGuideComponent>();
            Game.Scene.RemoveComponent<FUINoviceDialogComponent>();

            if (Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null)
            {
                Game.Scene.RemoveComponent<SlotsGamePlayBackComponent>();
                Game.Scene.RemoveComponent<FUISlots_GamePlayBackComponent>();
            }
        }

        /// <summary>
        /// 进入游戏
        /// </summary>
        /// <returns></returns>
        private async ETTask EnterGameAsync(bool isChangeTable = false)
        {
            // Popups and the novice dialog start hidden. The novice guide component is given the
            // game's scene name.
            GameScene.AddComponent<SlotsHelperComponent>();
            GameScene.AddComponent<FUIZeusMainComponent>();
            GameScene.AddComponent<FUIZeus_BigWinComponent>().Hide();
            GameScene.AddComponent<FUIZeus_HelpComponent>().Hide();
            GameScene.AddComponent<FUIZeus_FreeGameAddComponent>().Hide();
            GameScene.AddComponent<FUIZeus_FreeGameWinComponent>().Hide();
            GameScene.AddComponent<FUIAwardNoticeComponent>();
            GameScene.AddComponent<FUIZeus_BuyFree_DialogComponent>();
            GameScene.GetComponent<FUIChatComponent>().Init(false);
            GameScene.AddComponent<FUICollectKeyMainComponent>().Hide();
            GameScene.AddComponent<FUINoviceGuideComponent,string>("Slots_Zeus_Game");
            GameScene.AddComponent<FUINoviceDialogComponent>().Hide();
            // FUISlots_DropGoodsComponent must already be on Game.Scene, because its gold screen
            // position is used without a null check.
            FlyGoldTransformComponent.Instance.SetPos(Game.Scene.GetComponent<FUISlots_DropGoodsComponent>().GetGoldScreenPos(), EPosType.FuiScreenPos);
            await Slots_ZeusHelper.EnterGameAsync();
            // Example: objs = [x, rankItem] sets up playback from the item's Info and Player and
            // passes its bet to the main component. objs = [x] requests free-game reconnect info
            // instead.
            if (objs.Length > 1)
            {
                M_RankItem item = objs[1] as M_RankItem;
                GameScene.AddComponent<SlotsGamePlayBackComponent>().Init(MessageHelper.Clone(item.Info), "Slots_Zeus_Game");
                GameScene.AddComponent<FUISlots_GamePlayBackComponent>().SetData(MessageHelper.Clone(item.Player), "Slots_Zeus_Game");
                Game.Scene.GetComponent<FUIZeusMainComponent>().SetGamePlayBack(item.Info.Bet);
            }
            else
            {
                await Slots_ZeusHelper.RequestReconnectFreeGameInfo();
            }
            // The table is marked entered only after the helper entry and the playback or
            // reconnect step are done. Only the reel scroll pool is initialised here.
            Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = true;
            Game.Scene.GetComponent<FUIZeusMainComponent>().SlotsScrollComponent.InitPool();
            // A first entry awaits the loader's Finish. A table change skips the base entry, so
            // only the game load component is removed.
            if (!isChangeTable)
            {
                await Game.Scene.GetComponent<LoaderComponent>().Finish();
            }
            else
            {
                Game.Scene.RemoveComponent<FUIGameLoadComponent>();
            }
            // Guide state is set up after loading ends, then playback begins if requested, and the
            // waiting indicator is hidden last.
            SlotsNoviceGuideHelper.InitState();
            if (objs.Length > 1)
            {
                Game.Scene.GetComponent<FUIZeusMainComponent>().BeginGamePlayBack();
            }
            Game.EventSystem.Run("HideWaiting");
        }

        #endregion
    }
}
