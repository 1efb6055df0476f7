/*
 * Shows the mahjong free-game win banner and hands control on when it closes. Awake builds the
 * full-screen view, wires the skip button and attaches a bone-follow helper to the banner's Spine
 * animation. ShowView fills in the gold and count texts, then starts DelayExcute. DelayExcute
 * plays the intro, pins view elements to skeleton bones and, after 1334 ms, switches to the loop.
 * In playback mode it then moves the main state machine to its playback-finished state; otherwise
 * it enables skip. Skip plays the outro, shows the transition after 667 ms and hides the window
 * 670 ms later.
 */
using DG.Tweening;
using ETModel;
using FairyGUI;
using System;
using SyreRo.Common;
using UnityEngine;

namespace ETHotfix
{
    public class FUIMahjong_FreeGameWinComponent : WindowComponent
    {
        FUIMahjong_FreeGameWin Main;
        /// <summary>
        /// Set only when the intro has finished outside playback, and cleared by the first accepted
        /// click, so one showing can start the exit at most once.
        /// </summary>
        bool isCanClickSkip;
        /// <summary>
        /// Fetched from FUIMahjong_MainComponent on the first playback showing and reused
        /// afterwards.
        /// </summary>
        SlotsMahjongMainFSMComponent FSMComponent;

        FUIBoneFollowComponent BoneFollowComponent;
        public void Awake()
        {
            CreateView();
            Main.Btn_SkipWin.self.onClick.Add(OnClickSkipButton);

            // The helper is driven by the banner's SkeletonAnimation, so the elements pinned in
            // SetBoneFollow move with the banner.
            BoneFollowComponent = Main.AddComponent<FUIBoneFollowComponent,Spine.Unity.SkeletonAnimation>(Main.Spine.spineAnimation);
        }

        private void CreateView()
        {
            FUIComponent fUIComponent = Game.Scene.GetComponent<FUIComponent>();
            Main = FUIMahjong_FreeGameWin.CreateInstance();
            Main.Name = "Mahjong_FreeGameWin";
            Main.MakeFullScreenAndCenter();
            Window = Main.AddComponent<FUIWindowComponent>();
            SortingOrder = 5;
            IsAnim = false;
            fUIComponent.Add(Main, false);
        }


        void SetBoneFollow()
        {
			// Several elements share one bone ("bone" or "big_base"), so they move together with
			// it.
			BoneFollowComponent.SetBone(Main.Top, "congratulations_text", true, true);
			BoneFollowComponent.SetBone(Main.center, "bone", true, false);
			BoneFollowComponent.SetBone(Main.Gold, "bone", true, false);
			BoneFollowComponent.SetBone(Main.bottom, "big_base", true, false);
            BoneFollowComponent.SetBone(Main.Times, "big_base", true, false);
        }

        public void ShowView(long gold,int totalCount)
        {
            MusicSoundComponent.Instance.StopMusic();
            MusicSoundComponent.Instance.PlaySound("sound_mahjong_freegame_show");
            MusicSoundComponent.Instance.PlaySound("sound_mahjong_freegameWin");
            // Reset before showing, so a click during the intro animation is ignored.
            isCanClickSkip = false;
            Main.Gold.text = GoldHelper.ToCommasNumber(gold);
            Main.Times.text = totalCount.ToString();
            Show();
            DelayExcute().Coroutine();
        }

        private async ETVoid DelayExcute()
        {
            Main.show.Play();
            Main.Spine.spineAnimation.Initialize(true);
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "mapa_banner_in", false);

            SetBoneFollow();
			BoneFollowComponent.Start();

			// The looping animation replaces the intro on track 0 only after this wait.
			await SlotsHelper.WaitUntilCancel(1334);
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "mapa_banner_loop", true);
            MusicSoundComponent.Instance.PlayMusic("bg_mahjong_freegame_add");

            // During playback the skip button is never enabled; the state machine advances without
            // user input.
            if (Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null)
            {
                if (FSMComponent == null)
                    FSMComponent = Game.Scene.GetComponent<FUIMahjong_MainComponent>().FSMComponent;

                FSMComponent.SetState(FSMComponent.GamePlayBackFinished_State);
            }
            else
            {
                isCanClickSkip = true;
            }
        }


        void OnClickSkipButton()
        {
            if (isCanClickSkip)
            {
                // Cleared before the outro starts, so further clicks during the 1337 ms exit
                // cannot start it again.
                isCanClickSkip = false;
                DelayEnterFree().Coroutine();
            }
        }
        private async ETVoid DelayEnterFree()
        {
            Main.hide.Play();
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "mapa_banner_out", false);
            await SlotsHelper.WaitUntilCancel(667);

            Game.Scene.GetComponent<FUIMahjong_TransitionComponent>().ShowView(false, 0);
            await SlotsHelper.WaitUntilCancel(670);
            // Bone following stops only after the outro and transition waits have passed, just
            // before the window hides.
            BoneFollowComponent.Finished();
            Hide();
        }








        public override void Dispose()
        {
            // Returns early if already disposed, so base.Dispose runs only once.
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();


        }
    }
}
