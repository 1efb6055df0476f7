/*
 * Shows the free-spin banner and then moves the main FSM into its free-game state. ShowView starts
 * the banner music and sound, then takes one of two paths. An added-spins banner shows "+5" and
 * closes on a fixed timer. An initial "+15" banner waits for a skip click, or closes by itself one
 * second into its loop during playback. Both exits run a transition animation and end in
 * SendEvent, which changes the FSM state, switches the music and hides the window.
 */
using DG.Tweening;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIStarLightPrincess_FreeGameAddComponentAwakeSystem : AwakeSystem<FUIStarLightPrincess_FreeGameAddComponent>
    {
        public override void Awake(FUIStarLightPrincess_FreeGameAddComponent self)
        {
            self.Awake();
        }
    }


    public class FUIStarLightPrincess_FreeGameAddComponent : WindowComponent
    {
        private FUIStarLightPrincess_FreeGameAdd Main;
        private SlotsStarLightPrincessMainFSMComponent FSMComponent;
        /// <summary>
        /// Set only when the "+15" banner reaches its loop outside playback, and cleared on the
        /// first click so the exit runs once.
        /// </summary>
        private bool isCanClickSkip;
        public void Awake()
        {
            
            CreateView();
            Main.Btn_Skin.self.onClick.Add(OnClickSkipButton);

            // Both transitions follow Unity's time scale rather than real time.
            Main.show.ignoreEngineTimeScale = false; 
            Main.hide.ignoreEngineTimeScale = false;
        }
        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            Main = FUIStarLightPrincess_FreeGameAdd.CreateInstance();
            Main.Name = "StarLightPrincess_FreeGameAdd";
            Main.MakeFullScreenAndCenter();
            this.Window = Main.AddComponent<FUIWindowComponent>();
            // Sorting order 5 is set before the view is registered with the UI component.
            SortingOrder = 5;
            IsAnim = false;
            fuiComponent.Add(Main, false);
        }

        public  void ShowView(bool isAdd)
        {
            MusicSoundComponent.Instance.PlayMusic("bg_stpr_freeGameTip");

            MusicSoundComponent.Instance.PlaySound("sound_stpr_freespin", 1f);
            isCanClickSkip = false;
            //设置freeGame次数
            Main.Times.text = isAdd?"+5":"+15";
            base.Show();
            // The added-spins path hides the tip text and closes by itself; the initial path shows
            // the tip and goes through DelayExcute.
            if (isAdd)
            {
                Main.tip.alpha = 0;
                AutoHide().Coroutine();
            }           
            else
            {
                Main.tip.alpha = 1;
                DelayExcute().Coroutine();
            }  
        }
        private async ETVoid DelayExcute()
        {
            Main.show.Play();
            Main.Show_Spine.visible = true;
            // Reinitializing the skeleton makes each showing start the banner fresh rather than
            // from the previous animation's state.
            Main.Show_Spine.spineAnimation.Initialize(true);
            Main.Show_Spine.spineAnimation.AnimationState.SetAnimation(0, "stpr_banner_in", false);

            await SlotsHelper.WaitUntilCancel(2800);
            Main.Show_Spine.spineAnimation.AnimationState.SetAnimation(0, "stpr_banner_loop", true);
            // In playback, the banner loops for one second and then exits by itself, and the skip
            // button stays disabled.
            if (Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null) 
            {
                await SlotsHelper.WaitUntilCancel(1000);
                DelayEnterFree().Coroutine();
            }
            else
            {
                isCanClickSkip = true;
            }            
        }
        private void OnClickSkipButton()
        {
            if (!isCanClickSkip)
                return;
            isCanClickSkip = false;
            DelayEnterFree().Coroutine();
        }

        /// <summary>
        /// Exit after a skip: banner out, then 100 ms until the transition starts; 600 ms later the
        /// main view's State controller switches to page 1, and 650 ms after that the spines hide,
        /// 1350 ms in total.
        /// </summary>
        private async ETVoid DelayEnterFree()
        {
            Main.Show_Spine.spineAnimation.AnimationState.SetAnimation(0, "stpr_banner_out", false);
            MusicSoundComponent.Instance.PlaySound("sound_stpr_transition", 1f);
            MusicSoundComponent.Instance.PlaySound("sound_stpr_letsgo", 1f);
            await SlotsHelper.WaitUntilCancel(100);
            Main.Change_Spine.visible = true;
            Main.Change_Spine.spineAnimation.Initialize(true);
            Main.Change_Spine.spineAnimation.AnimationState.SetAnimation(0, "stpr_transition", false);
            Main.hide.Play();
            await SlotsHelper.WaitUntilCancel(600);
            Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>().Main.State.selectedIndex = 1;
            await SlotsHelper.WaitUntilCancel(650);
            Main.Change_Spine.visible = false;
            Main.Show_Spine.visible = false;
            SendEvent();
        }

        /// <summary>
        /// Same banner and transition as the skip path, but on a fixed timer of 2800 + 1000 + 100 +
        /// 1250 = 5150 ms, and it leaves the main view's State controller unchanged.
        /// </summary>
        private async ETVoid AutoHide()
        {
            Main.show.Play();
            Main.Show_Spine.visible = true;
            Main.Show_Spine.spineAnimation.Initialize(true);
            Main.Show_Spine.spineAnimation.AnimationState.SetAnimation(0, "stpr_banner_in", false);

            await SlotsHelper.WaitUntilCancel(2800);
            Main.Show_Spine.spineAnimation.AnimationState.SetAnimation(0, "stpr_banner_loop", true);
            await SlotsHelper.WaitUntilCancel(1000);
            Main.Show_Spine.spineAnimation.AnimationState.SetAnimation(0, "stpr_banner_out", false);
            MusicSoundComponent.Instance.PlaySound("sound_stpr_transition", 1f);
            MusicSoundComponent.Instance.PlaySound("sound_stpr_letsgo", 1f);
            await SlotsHelper.WaitUntilCancel(100);
            Main.Change_Spine.visible = true;
            Main.Change_Spine.spineAnimation.Initialize(true);
            Main.Change_Spine.spineAnimation.AnimationState.SetAnimation(0, "stpr_transition", false);
            Main.hide.Play();
            await SlotsHelper.WaitUntilCancel(1250);
            Main.Change_Spine.visible = false;
            Main.Show_Spine.visible = false;
            SendEvent();
        }
        private void SendEvent()
        {
            // The FSM is looked up on first use and cached for later showings.
            if (FSMComponent == null)
            {
                FSMComponent = Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>().FSMComponent;
            }
            // The FSM enters FreeGame_State and the free-game music starts before this window
            // hides.
            FSMComponent.SetState(FSMComponent.FreeGame_State);
            MusicSoundComponent.Instance.PlayMusic("bg_stpr_freeGame");
            base.Hide();
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
        }

    }
}
