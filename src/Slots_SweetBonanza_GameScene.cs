/*
 * Builds and tears down the SweetBonanza slot game scene on top of GameEntityScene. Entry keeps
 * the arguments, waits for the base download and load, then adds the game's UI components and
 * enters the game through the helper. It then either prepares a playback of a rank item or asks
 * for free-game reconnect info. ChangeTable repeats that build with fresh arguments and skips the
 * loader's finish step. The objs field carries the arguments from entry or table change into the
 * build.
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
    [GameScene("Slots_SweetBonanza_Game")]
    public class Slots_SweetBonanza_GameScene : GameEntityScene
    {
        /// <summary>
        /// Latest arguments from entry or ChangeTable. When there are more than one, objs[1] is
        /// read as the M_RankItem to replay.
        /// </summary>
        private object[] objs;

        public override async ETTask EnterSceneAsync(params object[] objs)
        {
            // Assigned before the base entry runs so that EnterGameAsync, reached only after the
            // base download and load, sees these arguments.
            this.objs = objs;
            await base.EnterSceneAsync(objs);
            await EnterSceneAsync();
        }

        public override ETTask LeaveSceneBeforeEnterOtherSceneAsync()
        {
            // After the base work, GameScene.RemoveAll clears the scene, the tool, drop-goods and
            // FSM components are removed from Game.Scene, and the game's audio resources are
            // unloaded.
            base.LeaveSceneBeforeEnterOtherSceneAsync();
            GameScene.RemoveAll();
            Game.Scene.RemoveComponent<FUIInGameToolComponent>();
            Game.Scene.RemoveComponent<FUISlots_DropGoodsComponent>();
            Game.Scene.RemoveComponent<SlotsSweetBonanzaMainFSMComponent>();
            Game.Scene.GetComponent<MusicSoundComponent>().UnloadGameAudioResources();
            return ETTask.CompletedTask;
        }

        public override ETTask LeaveSceneAsync()
        {
            base.LeaveSceneAsync();
            // The returned task is the room entry, so awaiting the leave means waiting until the
            // room is entered.
            return RoomHelper.EnterRoomAsync();

        }

        public override void OnApplicationPause(bool pause)
        {
            base.OnApplicationPause(pause);
            // When the app resumes, the main component's FSM sound state is reset to None. This is
            // skipped if the main component has already been removed.
            if (!pause)
            {
                if (Game.Scene.GetComponent<FUISweetBonanzaMainComponent>() != null)
                {
                    Game.Scene.GetComponent<FUISweetBonanzaMainComponent>().FSMComponent.E_Sound_State = E_SweetBonanza_Sound.None;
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
            // Replaces the arguments before the rebuild so the next build can choose playback or
            // normal play anew. The rebuild runs as a fire-and-forget coroutine.
            this.objs = objs;
            EnterGameAsync(true).Coroutine();
        }

        /// <summary>
        /// 进入游戏
        /// </summary>
        /// <returns></returns>
        private async ETTask EnterGameAsync(bool isChangeTable = false)
        {
            // Popups start hidden. The pool and main components are added here because InitPool is
            // called on both once the server exchange is done.
            GameScene.AddComponent<SlotsHelperComponent>();
            GameScene.AddComponent<FUISweetBonanzaPoolComponent>();
            GameScene.AddComponent<FUISweetBonanzaMainComponent>();
            GameScene.AddComponent<FUISweetBonanza_BigWinComponent>().Hide();
            GameScene.AddComponent<FUISweetBonanzaHelpComponent>().Hide();
            GameScene.AddComponent<FUISweetBonanza_FreeGameAddComponent>().Hide();
            GameScene.AddComponent<FUISweetBonanza_FreeGameWinComponent>().Hide();
            GameScene.AddComponent<FUISweetBonanza_BuyFree_DialogComponent>();
            GameScene.AddComponent<FUISweetBonanza_FreeGameAddAgainComponent>().Hide();
            GameScene.AddComponent<FUISweetBonanzaTransitionComponent>().Hide();
            GameScene.AddComponent<FUIAwardNoticeComponent>();
            GameScene.GetComponent<FUIChatComponent>().Init(false);
            GameScene.AddComponent<FUICollectKeyMainComponent>().Hide();
            // Relies on FUISlots_DropGoodsComponent already being on Game.Scene, because its gold
            // screen position is passed on with no null check.
            FlyGoldTransformComponent.Instance.SetPos(Game.Scene.GetComponent<FUISlots_DropGoodsComponent>().GetGoldScreenPos(), EPosType.FuiScreenPos);
            await Slots_SweetBonanza_Helper.EnterGameAsync();
            // With objs = [x, rankItem], the item's Info and Player feed the playback components
            // and its bet goes to the main component. With objs = [x], free-game reconnect info is
            // requested instead.
            if (objs.Length > 1)
            {
                M_RankItem item = objs[1] as M_RankItem;
                GameScene.AddComponent<SlotsGamePlayBackComponent>().Init(MessageHelper.Clone(item.Info), "Slots_SweetBonanza_Game");
                GameScene.AddComponent<FUISlots_GamePlayBackComponent>().SetData(MessageHelper.Clone(item.Player), "Slots_SweetBonanza_Game");
                Game.Scene.GetComponent<FUISweetBonanzaMainComponent>().SetGamePlayBack(item.Info.Bet);
            }
            else
            {
                await Slots_SweetBonanza_Helper.RequestReconnectFreeGameInfo();
            }
            // The table counts as entered only after the helper entry and the playback or
            // reconnect step have been awaited.
            Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = true;
            Game.Scene.GetComponent<FUISweetBonanzaPoolComponent>().InitPool();
            Game.Scene.GetComponent<FUISweetBonanzaMainComponent>().SlotsScrollComponent.InitPool();
            // Only the first entry awaits the loader's Finish. On a table change, which skips the
            // base entry, just the game load component is removed.
            if (!isChangeTable)
            {
                await Game.Scene.GetComponent<LoaderComponent>().Finish();
            }
            else
            {
                Game.Scene.RemoveComponent<FUIGameLoadComponent>();
            }
            // Playback is started once loading has ended, and the waiting indicator is hidden
            // after that.
            if (objs.Length > 1)
            {
                Game.Scene.GetComponent<FUISweetBonanzaMainComponent>().BeginGamePlayBack();
            }
            Game.EventSystem.Run("HideWaiting");
        }

        #endregion

        /// <summary>
        /// Clears the table-entered flag, stops all sound and the game music, and cancels timers
        /// first, then removes the game's components. The playback pair is removed only if a
        /// playback component exists.
        /// </summary>
        public override void Clear()
        {
            Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = false;
            MusicSoundComponent.Instance.StopAllSound();
            MusicSoundComponent.Instance.StopGameMusic();
            TimerComponent.Instance.CancelToken();
            Game.Scene.RemoveComponent<FUIInGameToolComponent>();
            Game.Scene.RemoveComponent<FUISlots_DropGoodsComponent>();
            Game.Scene.RemoveComponent<SlotsSweetBonanzaMainFSMComponent>();
            Game.Scene.RemoveComponent<SlotsHelperComponent>();
            Game.Scene.RemoveComponent<FUISweetBonanzaPoolComponent>();
            Game.Scene.RemoveComponent<FUISweetBonanzaMainComponent>();
            Game.Scene.RemoveComponent<FUISweetBonanza_BigWinComponent>();
            Game.Scene.RemoveComponent<FUISweetBonanzaHelpComponent>();
            Game.Scene.RemoveComponent<FUISweetBonanza_FreeGameAddComponent>();
            Game.Scene.RemoveComponent<FUISweetBonanza_FreeGameWinComponent>();
            Game.Scene.RemoveComponent<FUISweetBonanza_FreeGameAddAgainComponent>();
            Game.Scene.RemoveComponent<FUISweetBonanzaTransitionComponent>();
            Game.Scene.RemoveComponent<FUIAwardNoticeComponent>();
            Game.Scene.RemoveComponent<FUISweetBonanza_BuyFree_DialogComponent>();
            Game.Scene.RemoveComponent<FUICollectKeyMainComponent>();
            if (Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null)
            {
                Game.Scene.RemoveComponent<SlotsGamePlayBackComponent>();
                Game.Scene.RemoveComponent<FUISlots_GamePlayBackComponent>();
            }
        }
    }
}
