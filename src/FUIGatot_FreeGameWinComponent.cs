/*
 * Drives a full-screen free-game win popup. Awake builds and registers the window, hooks the skip
 * button and attaches a bone-follow component that pins the title, gold and credit texts to Spine
 * bones. ShowView fills in the gold and count, shows the window and starts an intro coroutine. The
 * intro plays the show animation, then after 1167 ms switches to the looping animation. During a
 * replay the intro hands control to the main state machine's playback-finished state. Otherwise it
 * enables skipping, and a click plays the hide animation, opens the transition, stops bone
 * following and hides the window.
 */
using ETModel;
using Spine.Unity;

namespace ETHotfix
{
    public class FUIGatot_FreeGameWinComponent : WindowComponent
    {
        private FUIGatot_FreeGameWin Main;

        /// <summary>
        /// Stays false until the intro reaches its loop. The first accepted click resets it, so a
        /// second click cannot start the exit twice.
        /// </summary>
        private bool isCanClickSkip;//玩家是否可以跳过胜利动画

        private FUIBoneFollowComponent BoneFollowComponent;
        
        private SlotsGatotMainFSMComponent FSMComponent;

        public void Awake()
        {
            CreateView();
            Main.Btn_Skin.self.onClick.Add(OnClickSkipButton);
            BoneFollowComponent = Main.AddComponent<FUIBoneFollowComponent, SkeletonAnimation>(Main.Spine.spineAnimation);
            // Both transitions speed up or slow down with the engine time scale.
            Main.show.ignoreEngineTimeScale = false;
            Main.hide.ignoreEngineTimeScale = false;
        }

        private void SetBoneFollow()
        {
            BoneFollowComponent.SetBone(Main.top, "text_danutz");
            BoneFollowComponent.SetBone(Main.center, "holder_youhavewon");
            BoneFollowComponent.SetBone(Main.Gold, "holder_value");
            BoneFollowComponent.SetBone(Main.bottom, "holder_credits");
            // The count text follows the same bone as the bottom credits object.
            BoneFollowComponent.SetBone(Main.total_count_Text, "holder_credits");
        }

        private void CreateView()
        {
            FUIComponent FuiComponent = Game.Scene.GetComponent<FUIComponent>();
            Main = FUIGatot_FreeGameWin.CreateInstance();
            Main.Name = "Gatot_FreeGameWin";
            Main.MakeFullScreenAndCenter();
            Window = Main.AddComponent<FUIWindowComponent>();
            SortingOrder = 5;
            IsAnim = false;
            FuiComponent.Add(Main, false);
        }

        public void ShowView(long gold, int totalCount)
        {
            MusicSoundComponent.Instance.PlayMusic("bg_gatot_freeGame_tip");
            isCanClickSkip = false;
            Main.Gold.text = GoldHelper.ToCommasNumber(gold);
            Main.total_count_Text.text = totalCount.ToString();
            base.Show();
            DelayExcute().Coroutine();
        }

        private async ETVoid DelayExcute()
        {
            Main.show.Play();
            // The skeleton is reinitialized before the show animation is set, and the bones are
            // bound afterwards so they belong to the rebuilt skeleton.
            Main.Spine.spineAnimation.Initialize(true);
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "show", false);
            SetBoneFollow();
            BoneFollowComponent.Start();
            await SlotsHelper.Wait(1167);
            MusicSoundComponent.Instance.PlayMusic("bg_gatot_freegame_loop");
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "loop", true);
            // A playback component in the scene means a replay: the skip flag stays false and the
            // state machine moves on by itself.
            if (Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null)
            {
                if (FSMComponent == null)
                {
                    // Fetched once from the main component and cached.
                    FSMComponent = Game.Scene.GetComponent<FUIGatotMainComponent>().FSMComponent;
                }
                FSMComponent.SetState(FSMComponent.GamePlayBackFinished_State);
                return;
            }
            isCanClickSkip = true;
        }

        private void OnClickSkipButton()
        {
            if (!isCanClickSkip) return;
            isCanClickSkip = false;
            DelayEnterFree().Coroutine();
        }

        private async ETVoid DelayEnterFree()
        {
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "hide", false);
            Main.hide.Play();
            // 300 ms into the hide animation the transition opens. The popup is hidden 540 ms
            // later, after the bone follower stops.
            await SlotsHelper.Wait(300);
            Game.Scene.GetComponent<FUIGatot_TransitionComponent>().ShowView(false);
            await SlotsHelper.Wait(540);
            BoneFollowComponent.Finished();
            Hide();
        }

        public override void Dispose()
        {
            if (IsDisposed) return;
            base.Dispose();
            BoneFollowComponent.Dispose();
        }
    }
}
