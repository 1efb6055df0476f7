/*
 * Shows the GoldenWealth big-win window, plays its spine intro and loop, counts a gold amount up
 * from zero and hides itself after a hold. The awake system calls Awake, which builds the window
 * and attaches the bigwin particle prefab. Play closes any run still on screen, cancels the old
 * token and starts two coroutines on one new token. One coroutine plays two sounds 1500 ms apart;
 * the other runs the animation and count-up and ends in _Hide, which invokes the stored callback,
 * cancels the token and hides the window.
 */
using System;
using System.Threading;
using DG.Tweening;
using ETModel;
using Spine.Unity;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIGoldenWealth_BigWinComponentAwakeSystem : AwakeSystem<FUIGoldenWealth_BigWinComponent>
    {
        public override void Awake(FUIGoldenWealth_BigWinComponent self)
        {
            self.Awake();
        }
    }
    
    public class FUIGoldenWealth_BigWinComponent : WindowComponent
    {
        public CancellationTokenSource cancellationTokenSource;
        private FUIGoldenWealth_BigWin mainWin;
        private GoWrapper Wrapper;
        
        private Action action;
        
        public void Awake()
        {
            CreateView();
            SetParticle();
        }
        
        public void CreateView()
        {
            FUIComponent fUI = Game.Scene.GetComponent<FUIComponent>();
            mainWin = FUIGoldenWealth_BigWin.CreateInstance();
            mainWin.Name = "GoldenWealth_BigWin";
            mainWin.MakeFullScreenAndCenter();
            Window = mainWin.AddComponent<FUIWindowComponent>();
            fUI.Add(mainWin);
        }

        public void SetParticle()
        {
            GameObject prefab = GiftBagHelper.GetEffectAssect("bigwin");
            Wrapper = new GoWrapper(prefab);
            mainWin.gold_effect.SetNativeObject(Wrapper);
        }

        public void Play(long gold,Action action)
        {
            if (Window.IsShowing)
            {
                _Hide();
            }
            this.action = action;
            mainWin.gold.text = "";
            mainWin.gold_effect.visible = false;

            // The old source is cancelled here as well as in _Hide, so a source left from a run
            // whose window is no longer showing is still cancelled.
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = new CancellationTokenSource();
            Play(gold, cancellationTokenSource.Token).Coroutine();
            // Both coroutines share this token, so one Cancel from _Hide or Dispose reaches the
            // sound wait and the animation waits alike.
            PlaySound(cancellationTokenSource.Token).Coroutine();
            Show();
        }

        private async ETVoid PlaySound(CancellationToken cancellationToken)
        {
            MusicSoundComponent.Instance.PlaySound("sound_goldenWealth_smile", 1f);

            await TimerComponent.Instance.WaitAsync(1500, cancellationToken);

            MusicSoundComponent.Instance.PlaySound("sound_lw_bigwin", 1f);
        }

        public async ETVoid Play(long gold, CancellationToken cancellationToken)
        {
            mainWin.spine.visible = true;
            mainWin.spine.spineAnimation.Initialize(true);

      var ani = mainWin.spine.spineAnimation.AnimationState.SetAnimation(0, "animation1", false);

            // Waits for the intro clip's length in milliseconds; a 1.8-second clip gives 1800 ms,
            // after which the particle effect and the looping animation2 start.
            await TimerComponent.Instance.WaitAsync((long) (ani.Animation.Duration *1000), cancellationToken);
            mainWin.gold_effect.visible = true;
           
           
           mainWin.spine.spineAnimation.AnimationState.SetAnimation(0, "animation2", true);
            double baseScore = 0;
            // Counts a local double from 0 to gold over 3 seconds linearly, truncating to long for
            // each text update.
            DOTween.To(() => baseScore, value =>
                {
                    GoldHelper.SetGold(mainWin.gold, (long) value);
                }, gold, 3f)
                .SetEase(Ease.Linear);
            MusicSoundComponent.Instance.PlaySound("sound_fish_bigwin_addScore", 1f);

            // The window stays up 6000 ms after the count-up starts, then closes itself unless it
            // is already hidden.
            await TimerComponent.Instance.WaitAsync(6000, cancellationToken);

            if (Window.IsShowing)
            {
                _Hide();
            }
        }

        private void _Hide()
        {
            // The callback takes no arguments here and runs before the token is cancelled and the
            // window hidden.
            action?.Invoke();
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
            Hide();
        }


        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            if (Wrapper != null)
            {
                UnityEngine.Object.Destroy(Wrapper.wrapTarget);
            }

            base.Dispose();
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
        }
    }
}
