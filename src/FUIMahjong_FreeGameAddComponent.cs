/*
 * Shows the free-game award banner and moves the game into free play. ShowView plays the trigger
 * sounds, writes the free-game count for the scatter count and starts DelayExcute. DelayExcute
 * plays the spine intro with text bound to its bones, then after 1333 ms switches to the looping
 * banner and free-game music. It then either enables the skip button or, during replay, continues
 * by itself after another 1333 ms. DelayEnterFree plays the out animation and hide transition;
 * after 1370 ms it sets the FSM to its free-game state, starts free-game music, stops bone
 * following and hides.
 */
using System;
using ETModel;
using FairyGUI;
using Spine.Unity;

namespace ETHotfix
{

    [ObjectSystem]
    public class FUIMahjong_FreeGameAddComponentAwakeSystem : AwakeSystem<FUIMahjong_FreeGameAddComponent>
    {
        public override void Awake(FUIMahjong_FreeGameAddComponent self)
        {
            self.Awake();
        }
    }

    public class FUIMahjong_FreeGameAddComponent : WindowComponent
    {
        private FUIMahjong_FreeGameAdd Main;

        /// <summary>
        /// True only while the banner loops outside replay; it is cleared on click so that
        /// DelayEnterFree runs once.
        /// </summary>
        private bool isCanClickSkip;

        private SlotsMahjongMainFSMComponent FSMComponent;

        /// <summary>
        /// 骨骼插件
        /// </summary>
        private FUIBoneFollowComponent BoneFollowComponent;

        public void Awake()
        {
            CreateView();

            Main.Btn_SkipWin.self.onClick.Add(OnClickSkipButton);

            BoneFollowComponent = Main.AddComponent<FUIBoneFollowComponent, SkeletonAnimation>(Main.Spine.spineAnimation);

            // Both transitions follow the engine time scale.
            Main.show.ignoreEngineTimeScale = false;
            Main.hide.ignoreEngineTimeScale = false;
        }

        private void CreateView()
        {
            var fuiComponent = Game.Scene.GetComponent<FUIComponent>();

            Main = FUIMahjong_FreeGameAdd.CreateInstance();
            Main.Name = "Mahjong_FreeGameAdd";
            Main.MakeFullScreenAndCenter();

            Window = Main.AddComponent<FUIWindowComponent>();

            SortingOrder = 5;
            IsAnim = false;

            fuiComponent.Add(Main, false);
        }

        public void ShowView(int scatterCount)
        {
            MusicSoundComponent.Instance.PlaySound("sound_mahjong_freegame_show");
            MusicSoundComponent.Instance.PlaySound("sound_mahjong_trigger_freegame");
            // Reset so that a click during the intro is ignored.
            isCanClickSkip = false;
            Main.Times.text = Slots_Mahjong_Helper.GetFreeCount(scatterCount).ToString();
            Show();
            DelayExcute().Coroutine();
        }

        private void SetBoneFollow()
        {
            // Binds the text and decorations to spine bones. All four share one bone follower,
            // which DelayExcute starts and DelayEnterFree stops.
            BoneFollowComponent.SetBone(Main.Top, "congratulations_text", true, true);
            BoneFollowComponent.SetBone(Main.center, "bone", true, false);
            BoneFollowComponent.SetBone(Main.Times, "bone", true, false);
            BoneFollowComponent.SetBone(Main.bottom, "big_base", true, false);
        }

        private async ETVoid DelayExcute()
        {
            Main.show.Play();
            // Reinitialises the skeleton before each showing, so the intro starts from a fresh
            // state.
            Main.Spine.spineAnimation.Initialize(true);
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "mapa_banner_in", false);
            SetBoneFollow();
            BoneFollowComponent.Start();
            await SlotsHelper.WaitUntilCancel(1333);
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "mapa_banner_loop", true);
            MusicSoundComponent.Instance.PlayMusic("bg_mahjong_freegame_add");

            // In replay the banner leaves by itself, and the skip flag stays false.
            if (Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null)
            {
                await SlotsHelper.WaitUntilCancel(1333);
                DelayEnterFree().Coroutine();
                return;
            }

            isCanClickSkip = true;
        }

        private void OnClickSkipButton()
        {
            if (isCanClickSkip)
            {
                isCanClickSkip = false;
                DelayEnterFree().Coroutine();
            }
        }

        private async ETVoid DelayEnterFree()
        {
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "mapa_banner_out", false);
            Main.hide.Play();
            // Waits for the out animation and the hide transition before switching state.
            await SlotsHelper.WaitUntilCancel(1370);

            SendEvent();
            BoneFollowComponent.Finished();
            Hide();
        }

        private void SendEvent()
        {
            // Found on first use and cached for later showings.
            if (FSMComponent == null)
            {
                FSMComponent = Game.Scene.GetComponent<FUIMahjong_MainComponent>().FSMComponent;
            }
            FSMComponent.SetState(FSMComponent.FreeGame_State);
            MusicSoundComponent.Instance.PlayMusic("bg_mahjong_free_game");
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
        }
    }
}
