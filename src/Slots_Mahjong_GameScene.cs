/*
 * Sets up, replays and tears down the Mahjong slots scene. Entry keeps the argument array, adds
 * the helper, pool and Mahjong UI components and enters the game through Slots_Mahjong_Helper. It
 * then either prepares playback of a rank record passed as the second argument or requests
 * free-game reconnect state. EnterGameAsync also serves ChangeTable, with a flag deciding whether
 * the loader is finished or the game load component is removed. Clear and the leave path remove
 * the components, including the main state machine, and leaving then enters the room.
 */
using ETModel;

namespace ETHotfix
{
    [GameScene("Slots_Mahjong_Game")]
    public class Slots_Mahjong_GameScene : GameEntityScene
    {
        /// <summary>
        /// Last arguments given to EnterSceneAsync or ChangeTable; EnterGameAsync uses their count
        /// and second element to choose between playback and reconnect, so this is assigned before
        /// it runs.
        /// </summary>
        private object[] objs;

        public override async ETTask EnterSceneAsync(params object[] objs)
        {
            // Assigned ahead of the base call so the private overload's EnterGameAsync reads these
            // arguments.
            this.objs = objs;
            await base.EnterSceneAsync(objs);
            await EnterSceneAsync();
        }

        public override ETTask LeaveSceneBeforeEnterOtherSceneAsync()
        {
            base.LeaveSceneBeforeEnterOtherSceneAsync();

            // GameScene is cleared as a whole, then the tool, drop-goods and state machine
            // components are taken off Game.Scene one by one, and game audio is unloaded last.
            GameScene.RemoveAll();
            Game.Scene.RemoveComponent<FUIInGameToolComponent>();
            Game.Scene.RemoveComponent<FUISlots_DropGoodsComponent>();
            Game.Scene.RemoveComponent<SlotsMahjongMainFSMComponent>();

            Game.Scene.GetComponent<MusicSoundComponent>().UnloadGameAudioResources();
            return ETTask.CompletedTask;
        }

        public override ETTask LeaveSceneAsync()
        {
            base.LeaveSceneAsync();

            // The returned room-entry task is what a caller awaiting this leave waits on.
            return RoomHelper.EnterRoomAsync();
        }

        public override void OnApplicationPause(bool pause)
        {
            base.OnApplicationPause(pause);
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

        public override void ChangeTable(params object[] objs)
        {
            // Overwriting the arguments lets a table change with a rank record at index 1 start a
            // playback as well; EnterGameAsync runs without being awaited, with isChangeTable
            // true.
            this.objs = objs;
            EnterGameAsync(true).Coroutine();
        }

        private async ETTask EnterSceneAsync()
        {
            await EnterGameAsync();
        }

        /// <summary>
        /// Unsets the table-entered flag, stops all sounds and cancels pending timers, then removes
        /// the shared tool, drop-goods and state machine components and the helper, pool and
        /// Mahjong UI component types added on entry.
        /// </summary>
        public override void Clear()
        {
            Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = false;
            MusicSoundComponent.Instance.StopAllSound();
            TimerComponent.Instance.CancelToken();
            Game.Scene.RemoveComponent<FUIInGameToolComponent>();
            Game.Scene.RemoveComponent<FUISlots_DropGoodsComponent>();
            Game.Scene.RemoveComponent<SlotsMahjongMainFSMComponent>();

            Game.Scene.RemoveComponent<SlotsHelperComponent>();
            Game.Scene.RemoveComponent<FUIMahjongPoolComponent>();
            Game.Scene.RemoveComponent<FUIMahjong_MainComponent>();
            Game.Scene.RemoveComponent<FUIMahjong_BigWinComponent>();
            Game.Scene.RemoveComponent<FUIMahjongHelpComponent>();
            Game.Scene.RemoveComponent<FUIMahjong_FreeGameAddComponent>();
            Game.Scene.RemoveComponent<FUIMahjong_FreeGameAddAgainComponent>();
            Game.Scene.RemoveComponent<FUIMahjong_FreeGameWinComponent>();
            Game.Scene.RemoveComponent<FUIMahjong_TransitionComponent>();
            Game.Scene.RemoveComponent<FUIAwardNoticeComponent>();
            
            Game.Scene.RemoveComponent<FUIMahjong_BuyFree_DialogComponent>();
            Game.Scene.RemoveComponent<FUICollectKeyMainComponent>();
            // Both playback components are added together on entry, so the presence of
            // SlotsGamePlayBackComponent decides whether either is removed.
            if (Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null)
            {
                Game.Scene.RemoveComponent<SlotsGamePlayBackComponent>();
                Game.Scene.RemoveComponent<FUISlots_GamePlayBackComponent>();
            }
        }

        private async ETTask EnterGameAsync(bool isChangeTable = false)
        {
            GameScene.AddComponent<SlotsHelperComponent>();
            GameScene.AddComponent<FUIMahjongPoolComponent>();
            GameScene.AddComponent<FUIMahjong_MainComponent>();
            GameScene.AddComponent<FUIMahjong_BigWinComponent>().Hide();
            GameScene.AddComponent<FUIMahjongHelpComponent>().Hide();
            GameScene.AddComponent<FUIMahjong_FreeGameAddComponent>().Hide();
            GameScene.AddComponent<FUIMahjong_FreeGameWinComponent>().Hide();
            GameScene.AddComponent<FUIMahjong_FreeGameAddAgainComponent>().Hide();
            GameScene.AddComponent<FUIMahjong_BuyFree_DialogComponent>();
            GameScene.AddComponent<FUIMahjong_TransitionComponent>().Hide();
            GameScene.AddComponent<FUIAwardNoticeComponent>();
            GameScene.GetComponent<FUIChatComponent>().Init(false);
            GameScene.AddComponent<FUICollectKeyMainComponent>().Hide();
            //缓存飞金币位置
            FlyGoldTransformComponent.Instance.SetPos(Game.Scene.GetComponent<FUISlots_DropGoodsComponent>().GetGoldScreenPos(),
                EPosType.FuiScreenPos);

            await Slots_Mahjong_Helper.EnterGameAsync();
            // Playback path: for objs of length 2 holding a rank item at index 1, the record's
            // info and player go to the two playback components and its bet to the main UI. With a
            // single argument the helper's free-game reconnect request runs instead.
            if (objs.Length > 1)
            {
                // If objs[1] is not a rank item, the as cast gives null and reading m.Info throws.
                M_RankItem m = objs[1] as M_RankItem;
                GameScene.AddComponent<SlotsGamePlayBackComponent>().Init(MessageHelper.Clone(m.Info), "Slots_Mahjong_Game");
                GameScene.AddComponent<FUISlots_GamePlayBackComponent>().SetData(MessageHelper.Clone(m.Player), "Slots_Mahjong_Game");
                Game.Scene.GetComponent<FUIMahjong_MainComponent>().SetGamePlayBack(m.Info.Bet);
            }
            else
            {
                await Slots_Mahjong_Helper.RequestReconnectFreeGameInfo();
            }

            //轨道初始值
            Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = true;
            Game.Scene.GetComponent<FUIMahjongPoolComponent>().InitPool();
            // A first entry waits for the loader to finish; a table change removes the game load
            // component instead.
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
                Game.Scene.GetComponent<FUIMahjong_MainComponent>().BeginGamePlayBack();
            }
            Game.EventSystem.Run("HideWaiting");
        }
    }
}
