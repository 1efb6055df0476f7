/*
 * Shows the big-win celebration window: a score counter tweened from 0 up to Gold, a Spine
 * animation that goes from show to loop to hide, particle effects and music chosen by tier, and a
 * pulse on the score text. PlayMusic must run before SetData, because it sets type, and SetData
 * uses type for the state controller, the particles and the timings. When a
 * SlotsGamePlayBackComponent exists, SetData runs a fixed, short timeline that cannot be skipped.
 * Otherwise it runs a cancellable timeline whose count-up lasts type × 10 seconds; the skip button
 * cancels it, and AutoHide plays the remaining steps. Each path ends by resolving the main FSM's
 * BigWinTcs and hiding the window.
 */
using System;
using System.Threading;
using DG.Tweening;
using FairyGUI;
using ETModel;
using Spine.Unity;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIGatot_BigWinComponentAwakeSystem : AwakeSystem<FUIGatot_BigWinComponent>
    {
        public override void Awake(FUIGatot_BigWinComponent self)
        {
            self.Awake();
        }
    }

    public class FUIGatot_BigWinComponent : WindowComponent
    {
        private FUIGatot_BigWin Main;

        /// <summary>
        /// A new source is made on each SetData. Skipping and Dispose cancel it.
        /// </summary>
        public CancellationTokenSource cancellationTokenSource;
        public E_BigWinType type;
        private Tweener tweener_score;
        /// <summary>
        /// Set when the score tween completes. After that, a click on skip does nothing.
        /// </summary>
        private bool isComplete;
        public int multiple;
        public long Gold;

        /// <summary>
        /// Becomes true only after the one-second show phase in Play. The playback path never sets
        /// it, so skipping is off there.
        /// </summary>
        private bool isCanClickSkip;

        /// <summary>
        /// These wrappers host the three tier effect GameObjects inside the UI; Dispose destroys
        /// their targets.
        /// </summary>
        private GoWrapper Wrapper_1;
        private GoWrapper Wrapper_2;
        private GoWrapper Wrapper_3;
        public ParticleSystem particleSystem_1;
        public ParticleSystem particleSystem_2;
        public ParticleSystem particleSystem_3;

        private FUIBoneFollowComponent BoneFollowComponent;
        
        public void Awake()
        {
            CreateView();
            Main.Btn_SkipWin.self.onClick.Add(OnClickHide);
            SetParticle();
            BoneFollowComponent = Main.AddComponent<FUIBoneFollowComponent, SkeletonAnimation>(Main.Spine.spineAnimation);
            // With false, the show and hide transitions follow Unity's time scale rather than
            // unscaled time.
            Main.show.ignoreEngineTimeScale = Main.hide.ignoreEngineTimeScale = false;
        }

        public void SetParticle()
        {
            // For each tier: load the effect, take the ParticleSystem on its "root" child, wrap
            // the effect in a GoWrapper and set it as the native object of that tier's holder.
            var effectAssect = GiftBagHelper.GetEffectAssect("bigWin_lower");
            particleSystem_1 = effectAssect.gameObject.transform.Find("root").GetComponent<ParticleSystem>();
            Wrapper_1 = new GoWrapper(effectAssect);
            Main.bigWin_lower.SetNativeObject(Wrapper_1);
            var effectAssect2 = GiftBagHelper.GetEffectAssect("bigWin_mid");
            particleSystem_2 = effectAssect2.gameObject.transform.Find("root").GetComponent<ParticleSystem>();
            Wrapper_2 = new GoWrapper(effectAssect2);
            Main.bigWin_mid.SetNativeObject(Wrapper_2);
            var effectAssect3 = GiftBagHelper.GetEffectAssect("bigWin_high");
            particleSystem_3 = effectAssect3.gameObject.transform.Find("root").GetComponent<ParticleSystem>();
            Wrapper_3 = new GoWrapper(effectAssect3);
            Main.bigWin_high.SetNativeObject(Wrapper_3);
        }

        private void SetBoneFollow()
        {
            // Ties WinText to "meter_bone" and the center group to "text_bone", so they move with
            // the Spine animation.
            BoneFollowComponent.SetBone(Main.WinText, "meter_bone", true, true);
            BoneFollowComponent.SetBone(Main.center.self, "text_bone", false, true);
        }
        private void CreateView()
        {
            var fui = Game.Scene.GetComponent<FUIComponent>();
            Main = FUIGatot_BigWin.CreateInstance();
            Main.Name = "Gatot_BigWin";
            Main.MakeFullScreenAndCenter();
            Window = Main.AddComponent<FUIWindowComponent>();
            IsAnim = false;
            fui.Add(Main, false);
        }

        public void SetData(long gold)
        {
            // The window is reused, so the per-show flags and the tween reference are reset before
            // each showing.
            isCanClickSkip = false;
            tweener_score = null;
            isComplete = false;
            Gold = gold;
            // The state controller's page is the integer value of the tier set by PlayMusic.
            Main.state.selectedIndex = (int) type;
            cancellationTokenSource = new CancellationTokenSource();

            Show();
            SetParticleSystem(type);
            // In playback the timeline ignores the token and runs on fixed waits.
            if (Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null)
            {
                PlayGameBackWin().Coroutine();
                return;
            }
            Play(cancellationTokenSource.Token).Coroutine();
        }

        public void PlayMusic(int multiple)
        {
            this.multiple = multiple;
            // Integer division by 15 with a cap: a multiple of 10 gives 0, 20 gives 1, 74 gives 4,
            // and anything above 74 also gives 4.
            this.type = (E_BigWinType) (multiple > 74 ? 4 : multiple / 15);
            // GetStartMusic returns null for a tier it does not match.
            var music = GetStartMusic(type);
            MusicSoundComponent.Instance.PlayMusic(music);
        }

        private async ETVoid PlayGameBackWin()
        {
            Main.WinText.text = "";
            Main.Spine.visible = true;
            // The getter always returns 0, so the tween counts from 0 up to Gold and writes the
            // value, truncated to long, into WinText on each update.
            var baseScore = 0.0;
            // In playback the count-up lasts a fixed 1.5 seconds, whatever the tier.
            tweener_score = DOTween.To(() => baseScore, value =>
                {
                    GoldHelper.SetGold(Main.WinText, (long) value);
                },
                Gold,
                1.5f).SetEase(Ease.Linear);
            // On completion the counter is final, so gold adding stops, the tier music stops and
            // the closing sound plays.
            tweener_score.onComplete = () =>
            {
                isComplete = true;
                Game.EventSystem.Run("Gatot_StopAddGold");
                MusicSoundComponent.Instance.StopMusic();
                MusicSoundComponent.Instance.PlaySound(GetCloseSound(type));
            };
            
            Main.show.Play();
            Main.Spine.spineAnimation.Initialize(true);
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "show", false);
            SetBoneFollow();
            BoneFollowComponent.Start();
            // The playback timeline runs 1000 ms of show, 2000 ms of loop, 1500 ms of pulsing,
            // then 130 + 270 ms of hide, about 4.9 seconds in all.
            await SlotsHelper.WaitUntilCancel(1000);
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "loop", true);
            await SlotsHelper.WaitUntilCancel(2000);
            BoneFollowComponent.Finished(Main.WinText.name);
            PlayScaleAnim().Coroutine();
            await SlotsHelper.WaitUntilCancel(1500);
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "hide", false);
            Main.hide.Play();
            await SlotsHelper.WaitUntilCancel(130);
            BoneFollowComponent.Start(Main.WinText.name);
            CloseParticleSystem(type);
            await SlotsHelper.WaitUntilCancel(270);
            // Resolving and hiding only while the window is still showing keeps a hidden window
            // from being resolved and hidden a second time.
            if (Window.IsShowing)
            {
                BoneFollowComponent.Finished();
                // If no FUIGatotMainComponent exists, nothing is resolved, but the window is still
                // hidden.
                Game.Scene.GetComponent<FUIGatotMainComponent>()?.FSMComponent.BigWinTcs.TrySetResult();
                Hide();
            }
        }
        private async ETVoid Play(CancellationToken cancellationToken)
        {
            Main.WinText.text = "";
            Main.Spine.visible = true;
            var baseScore = 0.0;
            // Cancelling kills the tween without completing it, so its onComplete does not run;
            // OnClickHide then does that work itself.
            cancellationToken.Register(() => { tweener_score?.Kill(); });

            // Count-up length in seconds is type × 10. A tier of 3 counts for 30 s, and a tier of
            // 0 gives zero duration.
            tweener_score = DOTween.To(() => baseScore, value =>
                {
                    GoldHelper.SetGold(Main.WinText, (long) value);
                },
                Gold,
                (int) type * 10).SetEase(Ease.Linear);
            tweener_score.onComplete = () =>
            {
                isComplete = true;
                Game.EventSystem.Run("Gatot_StopAddGold");
                MusicSoundComponent.Instance.StopMusic();
                MusicSoundComponent.Instance.PlaySound(GetCloseSound(type));
            };
            
            Main.show.Play();
            Main.Spine.spineAnimation.Initialize(true);
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "show", false);
            SetBoneFollow();
            BoneFollowComponent.Start();
            await SlotsHelper.Wait(1000, cancellationToken);
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "loop", true);
            isCanClickSkip = true;

            // This wait matches the tween length in milliseconds (type × 10000), and the 1700 ms
            // hold that follows keeps the final value on screen.
            await SlotsHelper.Wait((int) type * 10000, cancellationToken);
            await SlotsHelper.Wait(1700, cancellationToken);
            BoneFollowComponent.Finished(Main.WinText.name);
            PlayScaleAnim().Coroutine();
            await SlotsHelper.Wait(1500, cancellationToken);
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "hide", false);
            Main.hide.Play();
            await SlotsHelper.Wait(130, cancellationToken);
            BoneFollowComponent.Start(Main.WinText.name);
            CloseParticleSystem(type);
            await SlotsHelper.Wait(270, cancellationToken);
            if (Window.IsShowing)
            {
                BoneFollowComponent.Finished();
                Game.Scene.GetComponent<FUIGatotMainComponent>()?.FSMComponent.BigWinTcs.TrySetResult();
                Hide();
            }
        }

        /// <summary>
        /// Three pulses, each growing to 1.3× in 100 ms and shrinking back in 400 ms, take 1500 ms;
        /// that matches the 1500 ms callers wait before hiding. The final 130 ms grow to 1.4×
        /// matches their following 130 ms wait.
        /// </summary>
        private async ETVoid PlayScaleAnim()
        {
            for (int i = 0; i < 3; i++)
            {
                Main.WinText.TweenScale(Vector2.one * 1.3f, 0.1f).SetEase(EaseType.Linear);
                await SlotsHelper.WaitUntilCancel(100);
                Main.WinText.TweenScale(Vector2.one, 0.4f).SetEase(EaseType.Linear);
                await SlotsHelper.WaitUntilCancel(400);
            }

            Main.WinText.TweenScale(Vector2.one * 1.4f, 0.13f).SetEase(EaseType.Linear);
        }

        private void OnClickHide()
        {
            // Ignored once the count has finished or before the show phase allows skipping.
            if (isComplete || !isCanClickSkip)
                return;

            // Cancelling kills the score tween through the callback registered in Play, and Play's
            // remaining waits receive the cancelled token.
            cancellationTokenSource?.Cancel();

            // The killed tween never reaches Gold, so the final amount is written directly.
            GoldHelper.SetGold(Main.WinText, Gold);
            isCanClickSkip = false;
            Game.EventSystem.Run("Gatot_StopAddGold");
            MusicSoundComponent.Instance.StopMusic();
            MusicSoundComponent.Instance.PlaySound(GetCloseSound(type));
            // AutoHide repeats Play's tail from the 1700 ms hold onward.
            AutoHide().Coroutine();
        }

        private async ETVoid AutoHide()
        {
            await SlotsHelper.WaitUntilCancel(1700);
            BoneFollowComponent.Finished(Main.WinText.name);
            PlayScaleAnim().Coroutine();
            await SlotsHelper.WaitUntilCancel(1500);
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "hide", false);
            Main.hide.Play();
            await SlotsHelper.WaitUntilCancel(130);
            BoneFollowComponent.Start(Main.WinText.name);
            CloseParticleSystem(type);
            await SlotsHelper.WaitUntilCancel(270);
            if (Window.IsShowing)
            {
                BoneFollowComponent.Finished();
                Game.Scene.GetComponent<FUIGatotMainComponent>()?.FSMComponent.BigWinTcs.TrySetResult();
                Hide();
            }
        }

        public override void Dispose()
        {
            if (IsDisposed)
                return;
            base.Dispose();
            // Destroys the effect GameObjects that SetParticle wrapped, in case they were never
            // created.
            if (Wrapper_1 != null)
                UnityEngine.Object.Destroy(Wrapper_1.wrapTarget);
            if (Wrapper_2 != null)
                UnityEngine.Object.Destroy(Wrapper_2.wrapTarget);
            if (Wrapper_3 != null)
                UnityEngine.Object.Destroy(Wrapper_3.wrapTarget);
            // Cancels any timeline that is still running, so it stops driving a disposed window.
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
        }

        /// <summary>
        /// Any tier not listed returns null.
        /// </summary>
        private string GetStartMusic(E_BigWinType type)
        {
            switch (type)
            {
                case E_BigWinType.bigwin:
                    return "bg_gatot_bigwin";
                case E_BigWinType.megawin:
                    return "bg_gatot_megawin";
                case E_BigWinType.superwin:
                    return "bg_gatot_superwin";
                case E_BigWinType.massivewin:
                    return "bg_gatot_massivewin";
            }

            return null;
        }

        private string GetCloseSound(E_BigWinType type)
        {
            switch (type)
            {
                case E_BigWinType.bigwin:
                    return "sound_gatot_bigwinclose";
                case E_BigWinType.megawin:
                    return "sound_gatot_megawinclose";
                case E_BigWinType.superwin:
                    return "sound_gatot_superwinclose";
                case E_BigWinType.massivewin:
                    return "sound_gatot_massivewinclose";
            }

            return null;
        }

        /// <summary>
        /// Superwin and massivewin share the high effect. A tier not listed leaves all three
        /// holders as they were.
        /// </summary>
        private void SetParticleSystem(E_BigWinType type)
        {
            switch (type)
            {
                case E_BigWinType.bigwin:
                    Main.bigWin_high.visible = false;
                    Main.bigWin_mid.visible = false;
                    Main.bigWin_lower.visible = true;
                    break;
                case E_BigWinType.megawin:
                    Main.bigWin_high.visible = false;
                    Main.bigWin_mid.visible = true;
                    Main.bigWin_lower.visible = false;
                    break;
                case E_BigWinType.superwin:
                case E_BigWinType.massivewin:
                    Main.bigWin_high.visible = true;
                    Main.bigWin_mid.visible = false;
                    Main.bigWin_lower.visible = false;
                    break;
            }
        }

        /// <summary>
        /// Hides only the holder that SetParticleSystem showed for the same tier.
        /// </summary>
        private void CloseParticleSystem(E_BigWinType type)
        {
            switch (type)
            {
                case E_BigWinType.bigwin:
                    Main.bigWin_lower.visible = false;
                    break;
                case E_BigWinType.megawin:
                    Main.bigWin_mid.visible = false;
                    break;
                case E_BigWinType.superwin:
                case E_BigWinType.massivewin:
                    Main.bigWin_high.visible = false;
                    break;
            }
        }
    }
}
