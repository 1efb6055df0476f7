/*
 * Shows a full-screen big-win celebration. SetData picks a tier from the win multiple, plays that
 * tier's music and particle effect, and counts the win text up from zero to Gold. Live play runs
 * Play, whose timings scale with the tier; the skip button can cut it short through
 * cancellationTokenSource. Replay, detected by a SlotsGamePlayBackComponent in the scene, runs the
 * fixed-length PlayGameBackWin and never enables skipping. Each ending path closes the tier's
 * effect and, if the window is still showing, resolves the main FSM's BigWinTcs and hides.
 */
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUISweetBonanza_BigWinComponentAwakeSystem : AwakeSystem<FUISweetBonanza_BigWinComponent>
    {
        public override void Awake(FUISweetBonanza_BigWinComponent self)
        {
            self.Awake();
        }
    }
    
    public class FUISweetBonanza_BigWinComponent : WindowComponent
    {
        private FUISweetBonanza_BigWin Main;
        /// <summary>
        /// A new one is created in each SetData. Cancelling it kills the count tween, and
        /// OnClickHide and Dispose use it to stop the live sequence.
        /// </summary>
        public System.Threading.CancellationTokenSource cancellationTokenSource;
        
        public E_BigWinType type;
        
        private Tweener tweener_score;
        /// <summary>
        /// Set when the count tween completes. After that the skip button does nothing.
        /// </summary>
        private bool isComplete = false;
        
        public int multiple;
        public long Gold;
        /// <summary>
        /// Only Play sets this true, 1300 ms after its sequence starts, so replay and the opening
        /// moments cannot be skipped.
        /// </summary>
        private bool isCanClickSkip = false;
        
        private GoWrapper Wrapper_1;
        private GoWrapper Wrapper_2;
        private GoWrapper Wrapper_3;
        public ParticleSystem particleSystem_1;
        public ParticleSystem particleSystem_2;
        public ParticleSystem particleSystem_3;

        public void Awake()
        {
            CreateView();
            Main.Btn_SkipWin.self.onClick.Add(OnClickHide);
            SetParticle();
            
            // With ignoreEngineTimeScale false, these transitions follow Unity's time scale
            // instead of running in real time.
            Main.show_bottom.ignoreEngineTimeScale = false;
            Main.loop_bottom.ignoreEngineTimeScale = false;
            Main.exit.ignoreEngineTimeScale = false;
            Main.show_center.ignoreEngineTimeScale = false;
            Main.loop_bottom.ignoreEngineTimeScale = false;
            Main.main.show.ignoreEngineTimeScale = false;
        }

        public void SetParticle()
        {
            // Each tier effect is loaded, its particle system is taken from the child named root,
            // and it is wrapped into its own graph on the view. SetParticleSystem later shows only
            // one of the three.
            GameObject ob_1 = GiftBagHelper.GetEffectAssect("bigWin_lower");
            particleSystem_1 = ob_1.gameObject.transform.Find("root").GetComponent<ParticleSystem>();
            Wrapper_1 = new GoWrapper(ob_1);
            Main.bigWin_lower.SetNativeObject(Wrapper_1);
            
            GameObject ob_2 = GiftBagHelper.GetEffectAssect("bigWin_mid");
            particleSystem_2 = ob_2.gameObject.transform.Find("root").GetComponent<ParticleSystem>();
            Wrapper_2 = new GoWrapper(ob_2);
            Main.bigWin_mid.SetNativeObject(Wrapper_2);
            
            GameObject ob_3 = GiftBagHelper.GetEffectAssect("bigWin_high");
            particleSystem_3 = ob_3.gameObject.transform.Find("root").GetComponent<ParticleSystem>();
            Wrapper_3 = new GoWrapper(ob_3);
            Main.bigWin_high.SetNativeObject(Wrapper_3);
        }

        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            Main = FUISweetBonanza_BigWin.CreateInstance();
            Main.Name = ("SweetBonanza_BigWin");
            Main.MakeFullScreenAndCenter();
            Window = Main.AddComponent<FUIWindowComponent>();
            IsAnim = false;
            fuiComponent.Add(Main, false);
        }

        public void SetData(long gold, int multiple)
        {
            // Resets the per-win state so the same window can be reused for consecutive wins.
            isCanClickSkip = false;
            tweener_score = null;
            isComplete = false;
            cancellationTokenSource = new System.Threading.CancellationTokenSource();
            Gold = gold;
            this.multiple = multiple;
            // The tier is multiple / 15 by integer division, capped at 4. For example, multiple 40
            // gives 2, 14 gives 0, and 75 gives 5, which is capped to 4.
            type = (E_BigWinType)(multiple / 15 > 4 ? 4 : multiple / 15);
            MusicSoundComponent.Instance.PlayMusic(GetStartMusic(type));
            // Switches the view's state controller to the page whose index equals the tier number.
            Main.state.selectedIndex = (int)type;
            base.Show();
            SetParticleSystem(type);
            // Replay takes its own fixed-timing path and is never handed the cancellation token
            // created above.
            if(Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null)
            {
                PlayGameBackWin().Coroutine();
                return;
            }
            Play(cancellationTokenSource.Token).Coroutine();
        }

        private async ETVoid PlayGameBackWin()
        {
            Main.WinText.text = "";
            Main.show_bottom.Play();
            Main.show_center.Play();
            Main.main.show.Play();
            double baseScore = 0;
            // Replay counts from 0 to Gold linearly over a fixed 1.5 s, writing whole gold values
            // through GoldHelper.
            tweener_score = DOTween.To(() => baseScore, value =>
                {
                    GoldHelper.SetGold(Main.WinText, (long)value);
                }, Gold, 1.5f)
                .SetEase(Ease.Linear);
            
            tweener_score.onComplete = () =>
            {
                isComplete = true;
                // The stop event fires when the count finishes, in replay and in live play.
                Game.EventSystem.Run("SweetBonanza_StopAddGold");
                MusicSoundComponent.Instance.StopMusic();
                MusicSoundComponent.Instance.PlaySound(GetCloseSound(type), 1);
            };
            
            // Replay timeline: loop_center starts at 900 ms, loop_bottom at 1100 ms, exit at 2500
            // ms, and the effect closes at 3900 ms.
            await SlotsHelper.WaitUntilCancel(900);
            Main.loop_center.Play(-1, 0, null);
            
            await SlotsHelper.WaitUntilCancel(200);
            Main.loop_bottom.Play(-1, 0, null);
            
            await SlotsHelper.WaitUntilCancel(1400);
            Main.loop_bottom.Stop();
            
            Main.exit.Play();
            await SlotsHelper.WaitUntilCancel(1400);
            CloseParticleSystem(type);
            
            if (Window.IsShowing)
            {
                Game.Scene.GetComponent<FUISweetBonanzaMainComponent>()?.FSMComponent.BigWinTcs.TrySetResult();
                Main.loop_center.Stop();
                Hide();
            }

        }

        private async ETVoid Play(System.Threading.CancellationToken cancellationToken)
        {
            Main.WinText.text = "";
            Main.show_bottom.Play();
            Main.show_center.Play();
            Main.main.show.Play();
            double baseScore = 0;
            // Cancelling the token kills the count tween, so a skip stops the count where it is
            // before OnClickHide writes the full amount.
            cancellationToken.Register(() => { tweener_score?.Kill(); });
            // The live count lasts tier × 10 seconds; tier 2, for example, counts for 20 s.
            tweener_score = DOTween.To(() => baseScore, value =>
                {
                    GoldHelper.SetGold(Main.WinText, (long)value);
                }, Gold, (int)type * 10)
                .SetEase(Ease.Linear);
            
            tweener_score.onComplete = () =>
            {
                isComplete = true;
                Game.EventSystem.Run("SweetBonanza_StopAddGold");
                MusicSoundComponent.Instance.StopMusic();
                MusicSoundComponent.Instance.PlaySound(GetCloseSound(type), 1);
            };
            
            //加钱
            await SlotsHelper.Wait(900, cancellationToken);
            Main.loop_center.Play(-1, 0, null);
            
            await SlotsHelper.Wait(200, cancellationToken);
            Main.loop_bottom.Play(-1, 0, null);
            
            await SlotsHelper.Wait(200, cancellationToken);
            isCanClickSkip = true;
            
            // The four waits add up to tier × 10000 ms, so loop_bottom stops as the count ends.
            // For tier 2: 900 + 200 + 200 + 18700 = 20000 ms.
            await SlotsHelper.Wait((int)type * 10000 - 1300, cancellationToken);
            Main.loop_bottom.Stop();

            Main.exit.Play();
            await SlotsHelper.Wait(1800, cancellationToken);
            
            CloseParticleSystem(type);
            
            // Resolving BigWinTcs lets the main FSM continue. It is done only while the window is
            // still showing.
            if (Window.IsShowing)
            {
                Game.Scene.GetComponent<FUISweetBonanzaMainComponent>()?.FSMComponent.BigWinTcs.TrySetResult();
                Main.loop_center.Stop();
                Hide();
            }

        }

        /// <summary>
        /// 点击提前弹结算框
        /// </summary>
        private void OnClickHide()
        {
            // Ignored once the count has finished, and before Play has enabled skipping.
            if (isComplete || !isCanClickSkip)
            {
                return;
            }
            // Cancels the live sequence and its tween, shows the final amount, then runs the same
            // stop steps as the tween's onComplete.
            cancellationTokenSource?.Cancel();
            GoldHelper.SetGold(Main.WinText ,Gold);
            
            isCanClickSkip = false;
            MusicSoundComponent.Instance.StopMusic();
            MusicSoundComponent.Instance.PlaySound(GetCloseSound(type), 1);
            Game.EventSystem.Run("SweetBonanza_StopAddGold");
            // AutoHide runs the exit steps itself instead of waiting out Play's remaining delays.
            AutoHide().Coroutine();
        }

        private async ETVoid AutoHide()
        {
            Main.loop_bottom.Stop();
            Main.exit.Play();
            await SlotsHelper.WaitUntilCancel(1800);

            CloseParticleSystem(type);
            
            if (Window.IsShowing)
            {

                Game.Scene.GetComponent<FUISweetBonanzaMainComponent>()?.FSMComponent.BigWinTcs.TrySetResult();
                Main.loop_center.Stop();
                Hide();
            }
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
            if (Wrapper_1 != null)
            {
                UnityEngine.Object.Destroy(Wrapper_1.wrapTarget);
            }
            if (Wrapper_2 != null)
            {
                UnityEngine.Object.Destroy(Wrapper_2.wrapTarget);
            }
            if (Wrapper_3 != null)
            {
                UnityEngine.Object.Destroy(Wrapper_3.wrapTarget);
            }
            // Cancelling here stops any running live sequence and its tween along with the view.
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
        }

        /// <summary>
        /// Any tier outside these four names gives null.
        /// </summary>
        private string GetStartMusic(E_BigWinType type)
        {
            switch (type)
            {
                case E_BigWinType.bigwin:
                    return "bg_sweet_bigwin";
                case E_BigWinType.megawin:
                    return "bg_sweet_megawin";
                case E_BigWinType.superwin:
                    return "bg_sweet_superwin";
                case E_BigWinType.massivewin:
                    return "bg_sweet_massivewin";
                default:
                    return null;
            }
        }
        
        /// <summary>
        /// Uses the same tier mapping as GetStartMusic, for the closing sound.
        /// </summary>
        private string GetCloseSound(E_BigWinType type)
        {
            switch (type)
            {
                case E_BigWinType.bigwin:
                    return "sound_sweet_bigwinclose";
                case E_BigWinType.megawin:
                    return "sound_sweet_megawinclose";
                case E_BigWinType.superwin:
                    return "sound_sweet_superwinclose";
                case E_BigWinType.massivewin:
                    return "sound_sweet_massivewinclose";
                default:
                    return null;
            }
        }

        /// <summary>
        /// superwin and massivewin share the high effect. A tier outside the four names leaves
        /// visibility unchanged.
        /// </summary>
        private void SetParticleSystem(E_BigWinType type)
        {
            switch (type)
            {
                case E_BigWinType.bigwin:
                    Main.bigWin_high .visible = false;
                    Main.bigWin_mid.visible = false;
                    Main.bigWin_lower.visible = true;
                    break;
                case E_BigWinType.megawin:
                    Main.bigWin_high .visible = false;
                    Main.bigWin_mid.visible = true;
                    Main.bigWin_lower.visible = false;
                    break;
                case E_BigWinType.superwin:
                case E_BigWinType.massivewin:
                    Main.bigWin_high .visible = true;
                    Main.bigWin_mid.visible = false;
                    Main.bigWin_lower.visible = false;
                    break;
            }
        }
        
        /// <summary>
        /// Hides only the effect that SetParticleSystem showed for the same tier.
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
