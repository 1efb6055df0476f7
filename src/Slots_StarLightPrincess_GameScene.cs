/*
 * Builds and tears down the StarLightPrincess slot game scene on top of GameEntityScene. Entry
 * stores the arguments, lets the base download and load resources, then adds the game's UI
 * components, enters the game through the helper, and either sets up a rank-item playback or
 * requests free-game reconnect info. ChangeTable reruns the same build with new arguments. Leaving
 * and Clear remove game components and reset audio. The objs field is the state that entry, table
 * change and the build share.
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
    [GameScene("Slots_StarLightPrincess_Game")]
    public class Slots_StarLightPrincess_GameScene : GameEntityScene
    {
        /// <summary>
        /// Arguments of the latest entry or table change. EnterGameAsync reads them, and a length
        /// above 1 means objs[1] holds the M_RankItem to play back.
        /// </summary>
        private object[] objs;

        public override async ETTask EnterSceneAsync(params object[] objs)
        {
            // Stored before the base call so that the value is in place when EnterGameAsync runs
            // after the base download and load have finished.
            this.objs = objs;
            await base.EnterSceneAsync(objs);
            await EnterSceneAsync();
        }

        public override ETTask LeaveSceneBeforeEnterOtherSceneAsync()
        {
            // The base work runs first. Then GameScene.RemoveAll clears the scene, the game's
            // components on Game.Scene are removed, volume goes back to 1 and the game's audio is
            // unloaded.
            base.LeaveSceneBeforeEnterOtherSceneAsync();
            GameScene.RemoveAll();
            Game.Scene.RemoveComponent<FUIInGameToolComponent>();
            Game.Scene.RemoveComponent<FUISlots_DropGoodsComponent>();
            Game.Scene.RemoveComponent<SlotsStarLightPrincessMainFSMComponent>();
            MusicSoundComponent.Instance.SetMusicVolume(1);
            Game.Scene.GetComponent<MusicSoundComponent>().UnloadGameAudioResources();
            return ETTask.CompletedTask;
        }

        public override ETTask LeaveSceneAsync()
        {
            base.LeaveSceneAsync();
            // Returns the room-entry task, so a caller awaiting the leave waits until the room has
            // been entered.
            return RoomHelper.EnterRoomAsync();

        }

        public override void OnApplicationPause(bool pause)
        {
            base.OnApplicationPause(pause);
            // On resume only, the main component's FSM sound state is reset to None, and only if
            // that component still exists. Volume is set back to 1 on pause and on resume.
            if (!pause)
            {
                if (Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>() != null)
                {
                    Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>().FSMComponent.E_Sound_State = E_StarLightPrincess_Sound.None;
                }
            }
            MusicSoundComponent.Instance.SetMusicVolume(1);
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
            // The new arguments replace the old ones before the rebuild, so a table change can
            // switch between playback and normal play. The rebuild is started without being
            // awaited.
            this.objs = objs;
            EnterGameAsync(true).Coroutine();
        }

        /// <summary>
        /// 进入游戏
        /// </summary>
        /// <returns></returns>
        private async ETTask EnterGameAsync(bool isChangeTable = false)
        {
            // Popups are added already hidden. The pool and main components must exist before the
            // InitPool calls further down.
            GameScene.AddComponent<SlotsHelperComponent>();
            GameScene.AddComponent<FUIStarLightPrincessPoolComponent>();
            GameScene.AddComponent<FUIStarLightPrincessMainComponent>();
            GameScene.AddComponent<FUIStarLightPrincess_BigWinComponent>().Hide();
            GameScene.AddComponent<FUIStarLightPrincessHelpComponent>().Hide();
            GameScene.AddComponent<FUIStarLightPrincess_FreeGameAddComponent>().Hide();
            GameScene.AddComponent<FUIStarLightPrincess_FreeGameWinComponent>().Hide();
            GameScene.AddComponent<FUIAwardNoticeComponent>();
            GameScene.AddComponent<FUIStarLightPrincess_BuyFree_DialogComponent>();
            GameScene.AddComponent<FUICollectKeyMainComponent>().Hide();
            GameScene.GetComponent<FUIChatComponent>().Init(false);
            // Reads the gold screen position from FUISlots_DropGoodsComponent, which must already
            // be on Game.Scene because the result is used without a null check.
            FlyGoldTransformComponent.Instance.SetPos(Game.Scene.GetComponent<FUISlots_DropGoodsComponent>().GetGoldScreenPos(), EPosType.FuiScreenPos);
            await Slots_StarLightPrincess_Helper.EnterGameAsync();
            // Example: objs of length 1 takes the else branch and requests free-game reconnect
            // info. Length 2 reads objs[1] as an M_RankItem and sets up playback from its Info,
            // Player and bet.
            if (objs.Length > 1)
            {
                M_RankItem item = objs[1] as M_RankItem;
                GameScene.AddComponent<SlotsGamePlayBackComponent>().Init(MessageHelper.Clone(item.Info), "Slots_StarLightPrincess_Game");
                GameScene.AddComponent<FUISlots_GamePlayBackComponent>().SetData(MessageHelper.Clone(item.Player), "Slots_StarLightPrincess_Game");
                Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>().SetGamePlayBack(item.Info.Bet);
            }
            else
            {
                await Slots_StarLightPrincess_Helper.RequestReconnectFreeGameInfo();
            }
            // Set only after the helper's entry and then either the playback setup or the
            // reconnect request have completed.
            Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = true;
            Game.Scene.GetComponent<FUIStarLightPrincessPoolComponent>().InitPool();
            Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>().SlotsScrollComponent.InitPool();
            // A first entry awaits the loader's Finish. A table change does not go through the
            // base entry, so it only removes FUIGameLoadComponent.
            if (!isChangeTable)
            {
                await Game.Scene.GetComponent<LoaderComponent>().Finish();
            }
            else
            {
                Game.Scene.RemoveComponent<FUIGameLoadComponent>();
            }
            if (objs.Length > 1)
            {
                // Playback begins only after loading has ended. The waiting indicator is hidden
                // last.
                Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>().BeginGamePlayBack();
            }
            Game.EventSystem.Run("HideWaiting");
        }

        #endregion

        /// <summary>
        /// Resets the table-entered flag, stops sound, restores volume and cancels pending timers
        /// before the components are removed. The playback pair is removed only when a playback
        /// component is present.
        /// </summary>
        public override void Clear()
        {
            Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = false;
            MusicSoundComponent.Instance.StopAllSound();
            MusicSoundComponent.Instance.SetMusicVolume(1);
            MusicSoundComponent.Instance.StopGameMusic();
            TimerComponent.Instance.CancelToken();
            Game.Scene.RemoveComponent<FUIInGameToolComponent>();
            Game.Scene.RemoveComponent<FUISlots_DropGoodsComponent>();
            Game.Scene.RemoveComponent<SlotsStarLightPrincessMainFSMComponent>();
            Game.Scene.RemoveComponent<SlotsHelperComponent>();
            Game.Scene.RemoveComponent<FUIStarLightPrincessPoolComponent>();
            Game.Scene.RemoveComponent<FUIStarLightPrincessMainComponent>();
            Game.Scene.RemoveComponent<FUIStarLightPrincess_BigWinComponent>();
            Game.Scene.RemoveComponent<FUIStarLightPrincessHelpComponent>();
            Game.Scene.RemoveComponent<FUIStarLightPrincess_FreeGameAddComponent>();
            Game.Scene.RemoveComponent<FUIStarLightPrincess_FreeGameWinComponent>();
            Game.Scene.RemoveComponent<FUIAwardNoticeComponent>();
            Game.Scene.RemoveComponent<FUIStarLightPrincess_BuyFree_DialogComponent>();
            Game.Scene.RemoveComponent<FUICollectKeyMainComponent>();
            if (Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null)
            {
                Game.Scene.RemoveComponent<SlotsGamePlayBackComponent>();
                Game.Scene.RemoveComponent<FUISlots_GamePlayBackComponent>();
            }
        }
    }
}
