/*
 * Plays the big-win celebration. It counts the win up on a label, runs a tiered Spine animation
 * with music and a particle effect, then hides and completes the main FSM's BigWinTcs. SetData
 * picks the tier from the multiplier and starts one of two timelines: a fixed timeline during
 * playback, or a cancellable one. In the cancellable timeline, a skip click becomes possible once
 * the loop phase starts. Skipping cancels the shared token source, which kills the count-up tween,
 * jumps to the full amount and finishes through AutoHide. Each ending path hides the window only
 * if it is still showing.
 */
using DG.Tweening;
using ETModel;
using FairyGUI;
using System.Threading;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIStarLightPrincess_BigWinComponentAwakeSystem : AwakeSystem<FUIStarLightPrincess_BigWinComponent>
    {
        public override void Awake(FUIStarLightPrincess_BigWinComponent self)
        {
            self.Awake();
        }
    }


    public class FUIStarLightPrincess_BigWinComponent : WindowComponent
    {
        private FUIStarLightPrincess_BigWin Main;
        /// <summary>
        /// Recreated by each SetData; cancelling it stops the normal timeline's waits and kills the
        /// count-up tween.
        /// </summary>
        public CancellationTokenSource cancellationTokenSource;

        public E_BigWinType type;
        private Tweener tweener_score;
        /// <summary>
        /// Set only when the normal timeline's count-up finishes on its own, after which a skip
        /// click does nothing.
        /// </summary>
        private bool isComplete;
        public int multiple;
        public long Gold;
        /// <summary>
        /// Becomes true only when the normal timeline reaches its loop animation, so clicks during
        /// the intro, or during playback, are ignored.
        /// </summary>
        private bool isCanClickSkip;

        //粒子特效加载
        private GoWrapper Wrapper_1;//小
        private GoWrapper Wrapper_2;//中
        private GoWrapper Wrapper_3;//大
        public ParticleSystem particleSystem_1;
        public ParticleSystem particleSystem_2;
        public ParticleSystem particleSystem_3;
        public void Awake()
        {
            CreateView();
            Main.Btn_SkipWin.self.onClick.Add(OnClickHide);

            SetParticle();

            // Makes the show/hide transition follow Unity's time scale instead of real time.
            Main.t0.ignoreEngineTimeScale = false;
        }

        /// <summary>
        /// Each effect prefab's ParticleSystem is found on its child named "root", and the prefab
        /// is wrapped into its placeholder graph; placeholder visibility later selects which tier's
        /// effect shows.
        /// </summary>
        public void SetParticle() 
        {
            //小爆击
            GameObject gameObject_1 = GiftBagHelper.GetEffectAssect("bigWin_lower");
            particleSystem_1 = gameObject_1.gameObject.transform.Find("root").GetComponent<ParticleSystem>();
            Wrapper_1 = new GoWrapper(gameObject_1);
            Main.bigWin_lower.SetNativeObject(Wrapper_1);
            //中爆击
            GameObject gameObject_2 = GiftBagHelper.GetEffectAssect("bigWin_mid");
            particleSystem_2 = gameObject_2.gameObject.transform.Find("root").GetComponent<ParticleSystem>();
            Wrapper_2 = new GoWrapper(gameObject_2);
            Main.bigWin_mid.SetNativeObject(Wrapper_2);
            //大爆击
            GameObject gameObject_3 = GiftBagHelper.GetEffectAssect("bigWin_high");
            particleSystem_3 = gameObject_3.gameObject.transform.Find("root").GetComponent<ParticleSystem>();
            Wrapper_3 = new GoWrapper(gameObject_3);
            Main.bigWin_high.SetNativeObject(Wrapper_3);
        }
        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            Main = FUIStarLightPrincess_BigWin.CreateInstance();
            Main.Name = "StarLightPrincess_BigWin";
            Main.MakeFullScreenAndCenter();

            this.Window = Main.AddComponent<FUIWindowComponent>();
            IsAnim = false;
            fuiComponent.Add(Main, false);
        }

        public void SetData(long gold,int multiple)
        {
            // Reset on every call, so a reused window does not inherit skip or completion state
            // from the previous win.
            isCanClickSkip = false;
            tweener_score = null;
            isComplete = false;
            cancellationTokenSource = new CancellationTokenSource();

            Gold = gold;
            this.multiple = multiple;
            // The tier is multiple / 15 with integer division, capped at 4: multiple 14 gives 0,
            // multiple 40 gives 2, and multiple 90 gives 6, which is clamped to 4.
            type = (E_BigWinType)(multiple / 15 > 4 ? 4 : multiple / 15);

            MusicSoundComponent.Instance.PlayMusic(GetStartMusic(type));
            base.Show();
            SetParticleSystem(type);
            // While a playback component exists in the scene, the fixed timeline runs instead of
            // the cancellable one.
            if (Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null)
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
            Main.t0.Play();
            double baseScore = 0;
            // Tweens a local double from 0 to Gold over 1.5 seconds, writing each truncated value
            // into the label.
            tweener_score = DOTween.To(() => { return baseScore; }, (value) =>
            {
                GoldHelper.SetGold(Main.WinText, (long)value);
            }, Gold, 1.5f).SetEase(Ease.Linear);
            tweener_score.onComplete = () =>
            {
                SlotsHelper.PlayGoldScale(Main.WinText).Coroutine();
                Game.EventSystem.Run("StarLightPrincess_StopAddGold");
                MusicSoundComponent.Instance.StopMusic();
                MusicSoundComponent.Instance.PlaySound(GetCloseSound(type), 1f);
            };
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, $"stpr_{type}_in", false);
            // These waits take no token, so the timeline always runs through: 1000 + 2000 + 300 +
            // 500 ms, about 3.8 seconds after the intro starts.
            await SlotsHelper.WaitUntilCancel(1000);
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, $"stpr_{type}_loop", true);
            await SlotsHelper.WaitUntilCancel(2000);
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, $"stpr_{type}_out", false);
            await SlotsHelper.WaitUntilCancel(300);
            Main.t0.PlayReverse();
            CloseParticleSystem(type);
            await SlotsHelper.WaitUntilCancel(500);
            if (this.Window.IsShowing)
            {
                FUIStarLightPrincessMainComponent component = Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>();
                // The null-conditional skips signalling when the main component is gone;
                // TrySetResult tolerates a completion that is already set.
                component?.FSMComponent.BigWinTcs.TrySetResult();
                base.Hide();
            }
        }

        private async ETVoid Play(CancellationToken cancellationToken)
        {
            Main.WinText.text = "";
            Main.Spine.visible = true;
            Main.t0.Play();
            double baseScore = 0;
            // Killing the tween on cancel also keeps its onComplete from running, which is why
            // OnClickHide repeats those end-of-count actions itself.
            cancellationToken.Register(() =>
            {
                tweener_score?.Kill();
            });
            tweener_score= DOTween.To(() => { return baseScore; }, (value) =>
            {
                GoldHelper.SetGold(Main.WinText, (long)value);
            }, Gold, (float)type*10).SetEase(Ease.Linear);
            tweener_score.onComplete = () =>
            {
                SlotsHelper.PlayGoldScale(Main.WinText).Coroutine();
                isComplete = true;
                Game.EventSystem.Run("StarLightPrincess_StopAddGold");
                MusicSoundComponent.Instance.StopMusic();
                MusicSoundComponent.Instance.PlaySound(GetCloseSound(type), 1f);
            };
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, $"stpr_{type}_in", false);

            await SlotsHelper.Wait(1000, cancellationToken);
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, $"stpr_{type}_loop", true);
            isCanClickSkip = true;
            // The loop lasts tier × 10000 + 500 ms, half a second longer than the count-up; tier 2
            // waits 20500 ms, so the count normally finishes during the loop.
            await SlotsHelper.Wait((int)type * 10000 + 500, cancellationToken);
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, $"stpr_{type}_out", false);
            await SlotsHelper.Wait(300, cancellationToken);
            Main.t0.PlayReverse();
            CloseParticleSystem(type);
            await SlotsHelper.Wait(500, cancellationToken);
            if (this.Window.IsShowing)
            {
                FUIStarLightPrincessMainComponent component = Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>();
                component?.FSMComponent.BigWinTcs.TrySetResult();
                base.Hide();
            }
        }
        private void OnClickHide()
        {
            // Ignored after the count has finished on its own or before the loop phase; clearing
            // isCanClickSkip below makes repeated clicks no-ops.
            if (isComplete|| !isCanClickSkip)
                return;
            cancellationTokenSource?.Cancel();
            // Shows the final amount directly, because the cancelled tween never reaches it.
            GoldHelper.SetGold(Main.WinText, Gold);
            isCanClickSkip = false;
            Game.EventSystem.Run("StarLightPrincess_StopAddGold");
            SlotsHelper.PlayGoldScale(Main.WinText).Coroutine();
            MusicSoundComponent.Instance.StopMusic();
            MusicSoundComponent.Instance.PlaySound(GetCloseSound(type), 1f);
            // AutoHide takes no token, so the closing sequence still runs after the cancel above.
            AutoHide().Coroutine();
        }

        private async ETVoid AutoHide()
        {
            // Holds the final amount for 1.5 seconds before the outro animation.
            await SlotsHelper.WaitUntilCancel(1500);
            Main.Spine.spineAnimation.AnimationState.SetAnimation(0, $"stpr_{type}_out", false);
            await SlotsHelper.WaitUntilCancel(300);
            CloseParticleSystem(type);
            Main.t0.PlayReverse();
            await SlotsHelper.WaitUntilCancel(500);
            if (this.Window.IsShowing)
            {
                FUIStarLightPrincessMainComponent component = Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>();
                component?.FSMComponent.BigWinTcs.TrySetResult();
                base.Hide();
            }
        }
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            // The three effect GameObjects loaded in SetParticle are destroyed explicitly here.
            if(Wrapper_1!=null)
                GameObject.Destroy(Wrapper_1.wrapTarget);
            if (Wrapper_2 != null)
                GameObject.Destroy(Wrapper_2.wrapTarget);
            if (Wrapper_3 != null)
                GameObject.Destroy(Wrapper_3.wrapTarget);
            // Cancelling stops a normal timeline that is still waiting; the playback timeline and
            // AutoHide take no token and are not stopped by it.
            this.cancellationTokenSource?.Cancel();
            this.cancellationTokenSource = null;
        }
        /// <summary>
        /// Any tier without a case yields null.
        /// </summary>
        private string GetStartMusic(E_BigWinType type)
        {
            switch (type)
            {
                case E_BigWinType.bigwin:
                    return "bg_stpr_bigwin";
                case E_BigWinType.megawin:
                    return "bg_stpr_megawin";
                case E_BigWinType.superwin:
                    return "bg_stpr_superwin";
                case E_BigWinType.massivewin:
                    return "bg_stpr_massivewin";
            }
            return null;
        }
        private string GetCloseSound(E_BigWinType type)
        {
            switch (type)
            {
                case E_BigWinType.bigwin:
                    return "sound_stpr_bigwinclose";
                case E_BigWinType.megawin:
                    return "sound_stpr_megawinclose";
                case E_BigWinType.superwin:
                    return "sound_stpr_superwinclose";
                case E_BigWinType.massivewin:
                    return "sound_stpr_massivewinclose";
            }
            return null;
        }
        //开启特效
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
        //关闭特效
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
