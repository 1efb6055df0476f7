/*
 * Sets up, replays and tears down the Gatot slots scene. Entry stores its arguments and builds the
 * helper, pool and UI components, then enters the game through Slots_Gatot_Helper. After that it
 * either starts a playback of a rank record passed as the second argument or requests free-game
 * reconnect state. Both ChangeTable and first entry run one EnterGameAsync, with a flag choosing
 * between finishing the loader and removing the load component. Clear and the leave path remove
 * components, including the main state machine, and resuming from pause resets the main UI's sound
 * state.
 */
using ETModel;

namespace ETHotfix
{
    [GameScene("Slots_Gatot_Game")]
    public class Slots_Gatot_GameScene : GameEntityScene
    {
        /// <summary>
        /// Holds the arguments from the latest EnterSceneAsync or ChangeTable; EnterGameAsync reads
        /// its length and second element to decide on playback, so it must be set first.
        /// </summary>
        private object[] objs;

        public override async ETTask EnterSceneAsync(params object[] objs)
        {
            // Stored before the base call so EnterGameAsync, reached through the private overload,
            // sees these arguments.
            this.objs = objs;
            await base.EnterSceneAsync(objs);
            await EnterSceneAsync();
        }

        public override ETTask LeaveSceneBeforeEnterOtherSceneAsync()
        {
            base.LeaveSceneBeforeEnterOtherSceneAsync();

            // RemoveAll clears GameScene. The tool, drop-goods and state machine components are
            // then removed from Game.Scene separately, and audio is unloaded last.
            GameScene.RemoveAll();
            Game.Scene.RemoveComponent<FUIInGameToolComponent>();
            Game.Scene.RemoveComponent<FUISlots_DropGoodsComponent>();
            Game.Scene.RemoveComponent<SlotsGatotMainFSMComponent>();

            Game.Scene.GetComponent<MusicSoundComponent>().UnloadGameAudioResources();
            return ETTask.CompletedTask;
        }

        public override ETTask LeaveSceneAsync()
        {
            base.LeaveSceneAsync();

            // The caller's await on leaving completes with the room entry.
            return RoomHelper.EnterRoomAsync();
        }

        public override void OnApplicationPause(bool pause)
        {
            base.OnApplicationPause(pause);
            // Only on resume, and only when the main UI exists, the sound state of its state
            // machine is reset to None.
            if (!pause)
            {
                if(Game.Scene.GetComponent<FUIGatotMainComponent>()!=null)
                    Game.Scene.GetComponent<FUIGatotMainComponent>().FSMComponent.E_Sound_State = E_Gatot_Sound.None;
            }
        }

        #region 战斗room广播消息处理

        public override void BaiKe()
        {
        }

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
            // Replacing the stored arguments means a table change with two or more arguments also
            // starts a playback. The entry runs fire-and-forget with isChangeTable set.
            this.objs = objs;
            EnterGameAsync(true).Coroutine();
        }

        /// <summary>
        /// First clears the table-entered flag, stops sounds, music and pending timers, then
        /// removes the helper, pool and Gatot UI component types that EnterGameAsync adds, plus the
        /// shared tool, drop-goods and state machine components.
        /// </summary>
        public override void Clear()
        {
            Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = false;
            MusicSoundComponent.Instance.StopAllSound();
            MusicSoundComponent.Instance.StopGameMusic();
            TimerComponent.Instance.CancelToken();
            Game.Scene.RemoveComponent<FUIInGameToolComponent>();
            Game.Scene.RemoveComponent<FUISlots_DropGoodsComponent>();
            Game.Scene.RemoveComponent<SlotsGatotMainFSMComponent>();

            Game.Scene.RemoveComponent<SlotsHelperComponent>();
            Game.Scene.RemoveComponent<FUIGatotPoolComponent>();
            Game.Scene.RemoveComponent<FUIGatotMainComponent>();
            Game.Scene.RemoveComponent<FUIGatot_BigWinComponent>();
            Game.Scene.RemoveComponent<FUIGatotHelpComponent>();
            Game.Scene.RemoveComponent<FUIGatot_FreeGameAddComponent>();
            Game.Scene.RemoveComponent<FUIGatot_FreeGameWinComponent>();
            Game.Scene.RemoveComponent<FUIGatot_TransitionComponent>();
            Game.Scene.RemoveComponent<FUIAwardNoticeComponent>();
            
            Game.Scene.RemoveComponent<FUIGatot_BuyFree_DialogComponent>();
            Game.Scene.RemoveComponent<FUICollectKeyMainComponent>();
            // The playback UI component is only ever added together with
            // SlotsGamePlayBackComponent, so checking the latter decides both removals.
            if (Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null)
            {
                Game.Scene.RemoveComponent<SlotsGamePlayBackComponent>();
                Game.Scene.RemoveComponent<FUISlots_GamePlayBackComponent>();
            }
        }

        private async ETTask EnterGameAsync(bool isChangeTable = false)
        {
            GameScene.AddComponent<SlotsHelperComponent>();
            GameScene.AddComponent<FUIGatotPoolComponent>();
            GameScene.AddComponent<FUIGatotMainComponent>();
            GameScene.AddComponent<FUIGatot_BigWinComponent>().Hide();
            GameScene.AddComponent<FUIGatotHelpComponent>().Hide();
            GameScene.AddComponent<FUIGatot_FreeGameAddComponent>().Hide();
            GameScene.AddComponent<FUIGatot_FreeGameWinComponent>().Hide();
            GameScene.AddComponent<FUIGatot_BuyFree_DialogComponent>();
            GameScene.AddComponent<FUIGatot_TransitionComponent>().Hide();
            GameScene.AddComponent<FUIAwardNoticeComponent>();
            GameScene.GetComponent<FUIChatComponent>().Init(false);
            GameScene.AddComponent<FUICollectKeyMainComponent>().Hide();
            //缓存飞金币位置
            FlyGoldTransformComponent.Instance.SetPos(Game.Scene.GetComponent<FUISlots_DropGoodsComponent>().GetGoldScreenPos(),
                EPosType.FuiScreenPos);

            await Slots_Gatot_Helper.EnterGameAsync();

            // More than one argument selects playback. For example, objs of length 2 with a rank
            // item at index 1 replays that record with its bet set on the main UI, while length 1
            // asks the helper for free-game reconnect state instead.
            if (objs.Length > 1)
            {
                // The as cast yields null when objs[1] is not a rank item, and the m.Info access
                // then throws.
                M_RankItem m = objs[1] as M_RankItem;
                GameScene.AddComponent<SlotsGamePlayBackComponent>().Init(MessageHelper.Clone(m.Info), "Slots_Gatot_Game");
                GameScene.AddComponent<FUISlots_GamePlayBackComponent>().SetData(MessageHelper.Clone(m.Player), "Slots_Gatot_Game");
                Game.Scene.GetComponent<FUIGatotMainComponent>().SetGamePlayBack(m.Info.Bet);
            }
            else
            {
                await Slots_Gatot_Helper.RequestReconnectFreeGameInfo();
            }
            //轨道初始值
            Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = true;
            Game.Scene.GetComponent<FUIGatotPoolComponent>().InitPool();
            Game.Scene.GetComponent<FUIGatotMainComponent>().SlotsScrollComponent.InitPool();
            // First entry awaits the loader. A table change has no loader step here and removes
            // the game load component instead.
            if (!isChangeTable)
            {
                await Game.Scene.GetComponent<LoaderComponent>().Finish();
            }
            else
            {
                Game.Scene.RemoveComponent<FUIGameLoadComponent>();
            }
            //回放
            if (objs.Length > 1)
            {
                Game.Scene.GetComponent<FUIGatotMainComponent>().BeginGamePlayBack();
            }
            Game.EventSystem.Run("HideWaiting");
        }
    }
}
