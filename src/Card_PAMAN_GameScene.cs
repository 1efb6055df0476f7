/*
 * Runs the card game scene. Entering awaits the base entry, then adds the main, help and
 * award-notice UI to GameScene, calls chat Init(false), awaits Card_PAMANHelper.EnterGameAsync,
 * marks table entry finished, finishes the loader, stops music and hides the waiting view. Leaving
 * before another scene removes everything from GameScene and unloads game audio. A plain leave
 * returns to the room through RoomHelper.EnterRoomAsync. The message handler overrides are empty,
 * so those pushes cause no action here.
 */
using ETModel;

namespace ETHotfix
{
    [GameScene("Card_PAMAN_Game")]
    public class Card_PAMAN_GameScene : GameEntityScene
    {
        public override async ETTask EnterSceneAsync(params object[] objs)
        {
            await base.EnterSceneAsync(objs);
            await this.EnterSceneAsync();
        }

        public override ETTask LeaveSceneBeforeEnterOtherSceneAsync()
        {
            base.LeaveSceneBeforeEnterOtherSceneAsync();
            this.GameScene.RemoveAll();
            Game.Scene.GetComponent<MusicSoundComponent>().UnloadGameAudioResources();
            return ETTask.CompletedTask;
        }

        public override ETTask LeaveSceneAsync()
        {
            base.LeaveSceneAsync();
            return RoomHelper.EnterRoomAsync();
        }

        public override void OnApplicationPause(bool pause)
        {
            base.OnApplicationPause(pause);
        }

        /// <summary>
        /// 百科
        /// </summary>
        public override void BaiKe()
        {

        }

        public override void M2C_LZ_OverHandler(M2C_LZ_Over info)
        {

        }

        public override void M2C_Other_Enter_RoomHandler(M2C_Other_Enter_Room info)
        {

        }

        /// <summary>
        /// 请求离开房间推送
        /// </summary>
        /// <param name="info"></param>
        public override void M2C_Other_Leave_RoomHandler(M2C_Other_Leave_Room info)
        {

        }

        public override void M2C_SystemHandler(M2C_SysItem info)
        {

        }

        private async ETTask EnterSceneAsync()
        {
            await this.EnterGameAsync();
        }

        private async ETTask EnterGameAsync()
        {
            this.GameScene.AddComponent<FUIPAMAN_MainComponent>(); //创建UI
            // The help view exists from entry but starts hidden.
            this.GameScene.AddComponent<FUIPAMAN_HelpComponent>().Hide();
            this.GameScene.AddComponent<FUIAwardNoticeComponent>();
            Game.Scene.GetComponent<FUIChatComponent>().Init(false);

            await Card_PAMANHelper.EnterGameAsync();
            
            // Set only after the helper's game entry has finished, so readers of the flag see a
            // fully entered table.
            Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished = true;
            await Game.Scene.GetComponent<LoaderComponent>().Finish();
            MusicSoundComponent.Instance.StopMusic();
            // The waiting view stays up until the loader has finished.
            Game.EventSystem.Run("HideWaiting");
        }

        private void ClearForPause()
        {
            Game.Scene.RemoveComponent<FUIPAMAN_MainComponent>();
            // Hide runs only when the help component is present, before it is removed.
            Game.Scene.GetComponent<FUIPAMAN_HelpComponent>()?.Hide();
            Game.Scene.RemoveComponent<FUIPAMAN_HelpComponent>();
            Game.Scene.RemoveComponent<FUIAwardNoticeComponent>();
        }
    }
}
