/*
 * Shows a full-screen big-win popup. SetData picks a tier from the multiplier, starts that tier's
 * music and particle layer, shows the window and runs one of two timed sequences. A fixed one runs
 * when a playback component is in the scene; otherwise a cancellable one runs, and its length
 * grows with the tier. Both count the win text up from zero, step the Spine animation from stand01
 * to stand03 and hide the particles. If the window is still showing, they then complete the main
 * FSM's BigWinTcs and hide. A skip click during the cancellable run cancels its token and jumps to
 * the same ending through AutoHide.
 */
using ETModel;
using DG.Tweening;
using FairyGUI;
using System;
using System.Threading;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIZeus_BigWinComponentAwakeSystem : AwakeSystem<FUIZeus_BigWinComponent>
    {
        /// <summary>
        /// Forwards creation to Awake, which builds the view, wires the skip button and attaches
        /// the particle effects.
        /// </summary>
        public override void Awake(FUIZeus_BigWinComponent self)
        {
            self.Awake();
        }
    }

    public class FUIZeus_BigWinComponent : WindowComponent
    {
        private FUIZeus_BigWin Main;
        /// <summary>
        /// SetData creates a new one for each popup. OnClickHide and Dispose cancel it, and
        /// cancelling also kills the score tween through the callback that Play registers.
        /// </summary>
        public CancellationTokenSource cancellationTokenSource;
        public E_BigWinType type;
        private Tweener tweener_score;
        /// <summary>
        /// Set when the count-up tween finishes. After that, skip clicks are ignored because the
        /// finish callback has already stopped the music and played the close sound.
        /// </summary>
        private bool isComplete = false;
        public int multiple;
        public long Gold;
        /// <summary>
        /// Only Play sets this to true, once the stand02 loop starts. The playback sequence never
        /// enables it, so skip does nothing during playback.
        /// </summary>
        private bool isCanClickSkip;

        //粒子
        GoWrapper Wrapper_1;
        GoWrapper Wrapper_2;
        GoWrapper Wrapper_3;
        public ParticleSystem particleSystem_1;
        public ParticleSystem particleSystem_2;
        public ParticleSystem particleSystem_3;

        public void Awake()
        {
            CreateView();
            Main.Btn_SkipWin.self.onClick.Add(OnClickHide);
            SetParticle();
            // With this false, these transitions follow the engine time scale instead of running
            // at real time.
            Main.show.ignoreEngineTimeScale = false;
            Main.loop_text.ignoreEngineTimeScale = false;
            Main.loop_title.ignoreEngineTimeScale = false;
            Main.exit.ignoreEngineTimeScale = false;
        }

        /// <summary>
        /// Each effect needs a child named "root", because its ParticleSystem is read from there
        /// before the effect is wrapped and placed into the matching holder.
        /// </summary>
        public void SetParticle()
        {
            var go = GiftBagHelper.GetEffectAssect("bigWin_lower");
            particleSystem_1 = go.gameObject.transform.Find("root").GetComponent<ParticleSystem>();
            Wrapper_1 = new GoWrapper(go);
            Main.bigWin_lower.SetNativeObject(Wrapper_1);

            var go2 = GiftBagHelper.GetEffectAssect("bigWin_mid");
            particleSystem_2 = go2.gameObject.transform.Find("root").GetComponent<ParticleSystem>();
            Wrapper_2 = new GoWrapper(go2);
            Main.bigWin_mid.SetNativeObject(Wrapper_2);

            var go3 = GiftBagHelper.GetEffectAssect("bigWin_high");
            particleSystem_3 = go3.gameObject.transform.Find("root").GetComponent<ParticleSystem>();
            Wrapper_3 = new GoWrapper(go3);
            Main.bigWin_high.SetNativeObject(Wrapper_3);
        }

        private void CreateView()
        {
            FUIComponent uIManagerComponent = Game.Scene.GetComponent<FUIComponent>();
            Main = FUIZeus_BigWin.CreateInstance();
            Main.Name = "Zeus_BigWin";
            Main.MakeFullScreenAndCenter();
            Window = Main.AddComponent<FUIWindowComponent>();
            IsAnim = false;
            uIManagerComponent.Add(Main, false);
        }

        public void SetData(long gold, int multiple)
        {
            isCanClickSkip = false;
            tweener_score = null;
            isComplete = false;
            cancellationTokenSource = new CancellationTokenSource();
            Gold = gold;
            this.multiple = multiple;
            // The tier is multiple divided by 15, capped at 4. For example, 40 gives 2, 10 gives
            // 0, and 75 gives 5, which is capped to 4. The same value is used as the controller
            // page index.
            type = (E_BigWinType)(multiple / 15 > 4 ? 4 : multiple / 15);
            Main.state.selectedIndex = (int)type;
            MusicSoundComponent.Instance.PlayMusic(GetStartMusic(type));
            SetParticleSystem(type);

            Show();
            // If a playback component is present, the fixed-length sequence runs, and it cannot be
            // skipped.
            var Data = Game.Scene.GetComponent<SlotsGamePlayBackComponent>();
            if (Data != null)
            {
                PlayGameBackWin().Coroutine();
            }
            else
            {
                Play(cancellationTokenSource.Token).Coroutine();
            }
        }

        private async ETVoid PlayGameBackWin()
        {

            Main.WinText.text = "";
            Main.Spine.visible = true;
            Main.show.Play();
            double baseScore = 0;
            // The getter only supplies the start value 0. The setter writes each linear step,
            // truncated to long, into the win text over 1.5 seconds.
            tweener_score = DOTween.To(() => baseScore, value =>
            {
                GoldHelper.SetGold(Main.WinText, (long)value);
            }, Gold, 1.5f)
                .SetEase(Ease.Linear);
            // When the count-up reaches Gold, the skip gate closes, the stop-gold event is raised
            // and the tier music is swapped for its close sound.
            tweener_score.onComplete = () =>
            {
                isComplete = true;
                Game.EventSystem.Run("Zeus_StopAddGold");
                MusicSoundComponent.Instance.StopMusic();
                MusicSoundComponent.Instance.PlaySound(GetCloseSound(type));
            };
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "stand01", false);

            // This path waits with WaitUntilCancel and checks IsDisposed after every wait instead
            // of using a token. From start to hide it takes 1000+200+1500+800+300+500 = 4300 ms.
            await SlotsHelper.WaitUntilCancel(1000);
            if (IsDisposed) return;
            Main.loop_title.Play(-1, 0f, null);
            Main.loop_text.Play(-1, 0f, null);
            await SlotsHelper.WaitUntilCancel(200);
            if (IsDisposed) return;
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "stand02", true);

            await SlotsHelper.WaitUntilCancel(1500);
            if (IsDisposed) return;
            Main.loop_text.Stop(true, false);
            Main.loop_title.Stop(true, false);
            Main.exit.Play();

            await SlotsHelper.WaitUntilCancel(800);
            if (IsDisposed) return;
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "stand03", false);

            await SlotsHelper.WaitUntilCancel(300);
            if (IsDisposed) return;
            CloseParticleSystem(type);
            await SlotsHelper.WaitUntilCancel(500);
            if (IsDisposed) return;
            // Only a window that is still showing completes BigWinTcs and hides, so a window that
            // was already hidden does not signal the FSM again. The ?. skips the signal when the
            // main component is absent.
            if (Window.IsShowing)
            {
                Game.Scene.GetComponent<FUIZeusMainComponent>()?.FSMComponent.BigWinTcs.TrySetResult();
                Hide();
            }
        }

        /// <summary>
        /// The count-up lasts (int)type*10 seconds. The hold wait is tuned so that, for tier value
        /// 2, the tween ends at 20000 ms and the exit begins at 1000+200+19500 = 20700 ms. That is
        /// 700 ms after the count-up ends, the same gap AutoHide leaves after a skip.
        /// </summary>
        private async ETVoid Play(CancellationToken cancellationToken)
        {

            Main.WinText.text = "";
            Main.Spine.visible = true;
            Main.show.Play();
            double baseScore = 0;
            // Registered before the tween exists, but the lambda reads the field when it runs, so
            // cancelling kills whichever tween is current.
            cancellationToken.Register(() =>
            {
                tweener_score?.Kill();
            });
            tweener_score = DOTween.To(() => baseScore, value =>
            {
                GoldHelper.SetGold(Main.WinText, (long)value);
            }, Gold, (int)type*10)
            .SetEase(Ease.Linear);
            tweener_score.onComplete = () =>
            {
                isComplete = true;
                Game.EventSystem.Run("Zeus_StopAddGold");
                MusicSoundComponent.Instance.StopMusic();
                MusicSoundComponent.Instance.PlaySound(GetCloseSound(type));
            };
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "stand01", false);

            // Every wait in this sequence gets the token that OnClickHide and Dispose cancel.
            await SlotsHelper.Wait(1000, cancellationToken);
            Main.loop_title.Play(-1, 0f, null);
            Main.loop_text.Play(-1, 0f, null);
            await SlotsHelper.Wait(200, cancellationToken);
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "stand02", true);
            // Skip is allowed only from here on, about 1.2 s in, after the intro animation.
            isCanClickSkip = true;
            await SlotsHelper.Wait((int)type * 10000 - 500, cancellationToken);
            Main.loop_text.Stop(true, false);
            Main.loop_title.Stop(true, false);
            Main.exit.Play();

            await SlotsHelper.Wait(800, cancellationToken);
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "stand03", false);

            await SlotsHelper.Wait(300, cancellationToken);
            CloseParticleSystem(type);
            await SlotsHelper.Wait(500, cancellationToken);
            if (Window.IsShowing)
            {
                Game.Scene.GetComponent<FUIZeusMainComponent>()?.FSMComponent.BigWinTcs.TrySetResult();
                Hide();
            }
        }

        /// <summary>
        /// The flag is cleared first, so repeated clicks do nothing. The click then cancels Play,
        /// shows the full amount at once and does the same music and event work as the tween's
        /// finish callback, before AutoHide plays the exit.
        /// </summary>
        private void OnClickHide()
        {
            if (isComplete || !isCanClickSkip)
                return;

            isCanClickSkip = false;
            cancellationTokenSource?.Cancel();
            GoldHelper.SetGold(Main.WinText, Gold);
            Game.EventSystem.Run("Zeus_StopAddGold");
            MusicSoundComponent.Instance.StopMusic();
            MusicSoundComponent.Instance.PlaySound(GetCloseSound(type));
            AutoHide().Coroutine();
        }

        /// <summary>
        /// Runs the same exit steps as the end of Play, without a token: 700+800+300+500 = 2300 ms
        /// from the click to the hide.
        /// </summary>
        private async ETVoid AutoHide()
        {
            await SlotsHelper.WaitUntilCancel(700);
            if (IsDisposed) return;
            Main.loop_text.Stop(true, false);
            Main.loop_title.Stop(true, false);
            Main.exit.Play();

            await SlotsHelper.WaitUntilCancel(800);
            if (IsDisposed) return;
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, "stand03", false);

            await SlotsHelper.WaitUntilCancel(300);
            if (IsDisposed) return;
            CloseParticleSystem(type);
            await SlotsHelper.WaitUntilCancel(500);
            if (IsDisposed) return;
            if (Window.IsShowing)
            {
                Game.Scene.GetComponent<FUIZeusMainComponent>()?.FSMComponent.BigWinTcs.TrySetResult();
                Hide();
            }
        }

        /// <summary>
        /// A tier value outside the four named cases gives null, and that null is passed to
        /// PlayMusic.
        /// </summary>
        private string GetStartMusic(E_BigWinType type)
        {
            switch (type)
            {
                case E_BigWinType.bigwin:
                    return "bg_zeus_bigwin";
                case E_BigWinType.megawin:
                    return "bg_zeus_megawin";
                case E_BigWinType.superwin:
                    return "bg_zeus_superwin";
                case E_BigWinType.massivewin:
                    return "bg_zeus_massivewin";
                default:
                    return null;
            }
        }

        private string GetCloseSound(E_BigWinType type)
        {
            switch (type)
            {
                case E_BigWinType.bigwin:
                    return "sound_zeus_bigwinclose";
                case E_BigWinType.megawin:
                    return "sound_zeus_megawinclose";
                case E_BigWinType.superwin:
                    return "sound_zeus_superwinclose";
                case E_BigWinType.massivewin:
                    return "sound_zeus_massivewinclose";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Exactly one holder is visible for each named tier: lower for bigwin, mid for megawin,
        /// and high for both superwin and massivewin. Any other value leaves the visibility as it
        /// was.
        /// </summary>
        private void SetParticleSystem(E_BigWinType type)
        {
            switch (type)
            {
                case E_BigWinType.bigwin:
                    Main.bigWin_high.visible = Main.bigWin_mid.visible = false;
                    Main.bigWin_lower.visible = true;
                    break;
                case E_BigWinType.megawin:
                    Main.bigWin_high.visible = Main.bigWin_lower.visible = false;
                    Main.bigWin_mid.visible = true;
                    break;
                case E_BigWinType.superwin:
                case E_BigWinType.massivewin:
                    Main.bigWin_high.visible = true;
                    Main.bigWin_mid.visible = Main.bigWin_lower.visible = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Hides only the holder that SetParticleSystem turned on for the same tier.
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
                default:
                    break;
            }
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
            // Cancelling stops a running Play sequence. The tween is also killed directly because
            // the playback path's tween has no token registration.
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
            tweener_score?.Kill();
        }
    }
}
