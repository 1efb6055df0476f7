/*
 * Shows the free-game win banner window. ShowView fills in the gold and the count, opens the
 * window and runs a timed Spine intro. After the intro, a playback run goes straight on through
 * the main state machine; otherwise the window waits for the skip button. The skip path plays the
 * exit and transition animations, resets the main view's State controller, then hands control back
 * to the state machine and hides itself. FSMComponent is looked up from
 * FUIStarLightPrincessMainComponent the first time either path needs it.
 */
using ETModel;
using System;

namespace ETHotfix
{
    [ETModel.ObjectSystem]

    public class FUIStarLightPrincess_FreeGameWinComponentAwakeSystem : AwakeSystem<FUIStarLightPrincess_FreeGameWinComponent> {

        public override void Awake(FUIStarLightPrincess_FreeGameWinComponent self) {

            self.Awake();

        }

    }


    public class FUIStarLightPrincess_FreeGameWinComponent : WindowComponent
    {

        private FUIStarLightPrincess_FreeGameWin Main;
        private SlotsStarLightPrincessMainFSMComponent FSMComponent;

        /// <summary>
        /// False while the intro plays or the exit has begun. Only DelayExcute sets it true, and
        /// OnClickSkipButton clears it, so repeated clicks start DelayEnterFree once.
        /// </summary>
        private bool isCanClickSkip;
        public void Awake() {

            CreateView();
            Main.Btn_Skin.self.onClick.Add(OnClickSkipButton);
            // Both transitions follow the engine time scale, so changing the game's speed also
            // changes their pace.
            Main.show.ignoreEngineTimeScale = false;
            Main.hide.ignoreEngineTimeScale = false;
        }

        private void CreateView() {
            var FUIComponent = Game.Scene.GetComponent<FUIComponent>();
            Main = FUIStarLightPrincess_FreeGameWin.CreateInstance();
            Main.Name = "StarLightPrincess_FreeGameWin";
            Main.MakeFullScreenAndCenter();
            Window = Main.AddComponent<FUIWindowComponent>();
            // Drawn at sorting order 5 and shown without the window's own open animation; the show
            // transition and Spine banner run separately in DelayExcute.
            this.SortingOrder = 5;
            this.IsAnim = false;
            FUIComponent.Add(Main);
        }
        public void ShowView(long gold, int totalCount) {

            MusicSoundComponent.Instance.PlayMusic("bg_stpr_freeGameTip");
            MusicSoundComponent.Instance.PlaySound("sound_stpr_congratulations", 1);

            // Blocks skipping until the 2800 ms intro in DelayExcute has finished.
            isCanClickSkip = false;

            Main.Gold.text = GoldHelper.ToCommasNumber(gold);
            Main.total_count_Text.text = totalCount.ToString();

            this.Show();

            DelayExcute().Coroutine();


        }
        private async ETVoid DelayExcute() {
            Main.show.Play();
            Main.Show_Spine.visible = true;
            Main.Show_Spine.spineAnimation.Initialize(true);
            Main.Show_Spine.spineAnimation.AnimationState.SetAnimation(0, "stpr_banner_in", false);
            // The intro clip does not loop; after 2800 ms the loop clip replaces it on track 0.
            await SlotsHelper.WaitUntilCancel(2800);

            Main.Show_Spine.spineAnimation.AnimationState.SetAnimation(0, "stpr_banner_loop", true);
            // During playback there is no skip step. The state machine moves on at once and
            // isCanClickSkip stays false, so the button does nothing.
            if (Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null) {
                if (FSMComponent == null) {
                    FSMComponent = Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>().FSMComponent;
                }
                FSMComponent.SetState(FSMComponent.GamePlayBackFinished_State);
            } else {
                isCanClickSkip = true;
            }
        }

        void OnClickSkipButton() {
            if (!isCanClickSkip)
                return;
            isCanClickSkip = false;
            DelayEnterFree().Coroutine();
        }

        private async ETVoid DelayEnterFree() {

            Main.Show_Spine.spineAnimation.AnimationState.SetAnimation(0, "stpr_banner_out", false);
            await SlotsHelper.WaitUntilCancel(100);

            MusicSoundComponent.Instance.PlaySound("sound_stpr_transition", 1);
            MusicSoundComponent.Instance.PlaySound("sound_stpr_letsgo", 1);
            Main.Change_Spine.visible = true;
            Main.Change_Spine.spineAnimation.Initialize(true);
            // Plays on track 1 of its own Spine object, apart from the banner's track 0.
            Main.Change_Spine.spineAnimation.AnimationState.SetAnimation(1, "stpr_transition", false);
            Main.hide.Play();

            await SlotsHelper.WaitUntilCancel(600);
            // Resets the main view's State controller 600 ms after the transition starts, 650 ms
            // before both Spine objects are hidden.
            Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>().Main.State.selectedIndex = 0;
            await SlotsHelper.WaitUntilCancel(650);

            Main.Change_Spine.visible = false;
            Main.Show_Spine.visible = false;
            SendEvent();

        }
        /// <summary>
        /// Hands control back to the main state machine, restores the main-game music and hides
        /// this window; it is reached only through the skip path.
        /// </summary>
        private void SendEvent() {
            if (FSMComponent == null) {
                FSMComponent = Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>().FSMComponent;
            }

            FSMComponent.SetState(FSMComponent.FreeGameFinish_State);

            MusicSoundComponent.Instance.PlayMusic("bg_stpr_mainGame");
            this.Hide();
        }


        public override void Dispose() {
            if (this.IsDisposed) {
                return;
            }

            base.Dispose();
        }
    }
}
