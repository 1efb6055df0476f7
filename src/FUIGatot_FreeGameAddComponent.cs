/*
 * A banner for free games: it either announces entry with "15" or an extra "+5". When adding,
 * AutoHide plays the show, loop and hide, switches to the free-game music, and moves the main FSM
 * into FreeGame_State. When entering, DelayExcute plays the intro, then waits for the skip button,
 * or in playback advances by itself after one second. After that, DelayEnterFree hides the banner
 * and shows the transition. Bone following keeps the texts on their Spine holder bones while the
 * banner is shown.
 */
using FairyGUI;
using ETModel;
using Spine.Unity;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIGatot_FreeGameAddComponentAwakeSystem : AwakeSystem<FUIGatot_FreeGameAddComponent>
    {
        public override void Awake(FUIGatot_FreeGameAddComponent self)
        {
            self.Awake();
        }
    }

    public class FUIGatot_FreeGameAddComponent : WindowComponent
    {
        private FUIGatot_FreeGameAdd Main;

        /// <summary>
        /// Looked up on the first SendEvent and then reused.
        /// </summary>
        private SlotsGatotMainFSMComponent FSMComponent;

        /// <summary>
        /// True only once the entry intro reaches its loop outside playback, so the skip button
        /// cannot start DelayEnterFree early.
        /// </summary>
        private bool isCanClickSkip;

        private FUIBoneFollowComponent BoneFollowComponent;

        public void Awake()
        {
            CreateView();
            Main.Btn_Skin.self.onClick.Add(OnClickSkipButton);
            BoneFollowComponent = Main.AddComponent<FUIBoneFollowComponent, SkeletonAnimation>(Main.Spine.spineAnimation);
            // With false, the show and hide transitions follow Unity's time scale.
            Main.show.ignoreEngineTimeScale = Main.hide.ignoreEngineTimeScale = false;
        }

        private void SetBoneFollow()
        {
            BoneFollowComponent.SetBone(Main.top, "text_danutz", true, true);
            BoneFollowComponent.SetBone(Main.center, "holder_youhavewon", true, true);
            BoneFollowComponent.SetBone(Main.Times, "holder_value", true, true);
            BoneFollowComponent.SetBone(Main.bottom, "holder_credits", true, true);
        }
        private void CreateView()
        {
            var fui = Game.Scene.GetComponent<FUIComponent>();
            Main = FUIGatot_FreeGameAdd.CreateInstance();
            Main.Name = "Gatot_FreeGameAdd";
            Main.MakeFullScreenAndCenter();
            Window = Main.AddComponent<FUIWindowComponent>();
            SortingOrder = 5;
            IsAnim = false;
            fui.Add(Main, false);
        }

        public void ShowView(bool isAdd)
        {

            MusicSoundComponent.Instance.PlayMusic("bg_gatot_freeGame_tip");
            isCanClickSkip = false;
            // Adding shows "+5"; first entry shows "15" and the tip.
            Main.Times.text = isAdd ? "+5" : "15";
            Show();
            if (isAdd)
            {
                Main.tip.visible = false;
                AutoHide().Coroutine();
            }
            else
            {
                Main.tip.visible = true;
                DelayExcute().Coroutine();
            }
        }

        private async ETVoid DelayExcute()
        {
            
            Main.show.Play();
            Main.Spine.spineAnimation.Initialize(true);
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "show", false);
            SetBoneFollow();
            BoneFollowComponent.Start();
            // 1167 ms lets the Spine "show" finish before the loop starts.
            await SlotsHelper.WaitUntilCancel(1167);
            
            MusicSoundComponent.Instance.PlayMusic("bg_gatot_freegame_loop");
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "loop", true);

            // In playback, skipping is never enabled; the banner advances by itself after one
            // second of loop.
            if (Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null)
            {
                await SlotsHelper.WaitUntilCancel(1000);
                DelayEnterFree().Coroutine();
                return;
            }

            isCanClickSkip = true;
        }

        private void OnClickSkipButton()
        {
            if (isCanClickSkip)
            {
                // Clearing the flag first makes a second click do nothing.
                isCanClickSkip = false;
                DelayEnterFree().Coroutine();
            }
        }

        private async ETVoid DelayEnterFree()
        {
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "hide", false);
            Main.hide.Play();
            await SlotsHelper.WaitUntilCancel(300);
            // The transition appears 300 ms into the hide; 540 ms later the banner hides, 840 ms
            // in all, the same as AutoHide's hide wait.
            Game.Scene.GetComponent<FUIGatot_TransitionComponent>().ShowView(true);
            await SlotsHelper.WaitUntilCancel(540);
            BoneFollowComponent.Finished();
            Hide();
        }

        /// <summary>
        /// The timeline runs 1167 ms of show, 1500 ms of loop and 840 ms of hide before switching
        /// music and entering the free-game state.
        /// </summary>
        private async ETVoid AutoHide()
        {
            Main.show.Play();
            Main.Spine.spineAnimation.Initialize(true);
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "show", false);
            SetBoneFollow();
            BoneFollowComponent.Start();
            await SlotsHelper.WaitUntilCancel(1167);
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "loop", true);
            MusicSoundComponent.Instance.PlayMusic("bg_gatot_freegame_loop");
            await SlotsHelper.WaitUntilCancel(1500);
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "hide", false);
            Main.hide.Play();
            await SlotsHelper.WaitUntilCancel(840);
            MusicSoundComponent.Instance.PlayMusic("bg_gatot_freeGame");
            SendEvent();
        }

        private void SendEvent()
        {
            // Fetched lazily from FUIGatotMainComponent, which must exist by the time the first
            // add finishes.
            if (FSMComponent == null)
            {
                FSMComponent = Game.Scene.GetComponent<FUIGatotMainComponent>().FSMComponent;
            }

            FSMComponent.SetState(FSMComponent.FreeGame_State);
            BoneFollowComponent.Finished();
            Hide();
        }

        public override void Dispose()
        {
            if (IsDisposed)
                return;
            base.Dispose();
            // The bone-follow component is disposed explicitly as well as the window.
            BoneFollowComponent.Dispose();
        }
    }
}
