/*
 * Shows the Jurassic big-win window, counts a gold amount up from zero after a short delay and
 * hides itself after a fixed hold. The awake system calls Awake, which builds the window and wraps
 * the bigwin particle prefab into gold_effect. Play closes any run still on screen, stores the
 * amount and callback, replaces the cancellation token and starts the coroutine. The coroutine
 * ends in _Hide, which passes sumGold to the callback, cancels the token and hides the window.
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
    public class FUIJurassic_BigWinComponentAwakeSystem : AwakeSystem<FUIJurassic_BigWinComponent>
    {
        public override void Awake(FUIJurassic_BigWinComponent self)
        {
            self.Awake();
        }
    }
    
    public class FUIJurassic_BigWinComponent : WindowComponent
    {
        public CancellationTokenSource cancellationTokenSource;
        private FUIJurassic_BigWin mainWin;
        private GoWrapper Wrapper;
        private Action<long> action;
        private long sumGold;
        
        public void Awake()
        {
            CreateView();
            SetParticle();
        }
        
        public void SetParticle()
        {
            GameObject prefab = GiftBagHelper.GetEffectAssect("bigwin");
            Wrapper = new GoWrapper(prefab);
            // Dispose destroys the wrapped prefab object through Wrapper.wrapTarget.
            mainWin.gold_effect.SetNativeObject((DisplayObject) Wrapper);
        }
        
        public void CreateView()
        {
            FUIComponent fUI = Game.Scene.GetComponent<FUIComponent>();
            mainWin = FUIJurassic_BigWin.CreateInstance();
            mainWin.Name = "Jurassic_BigWin";
            mainWin.MakeFullScreenAndCenter();
            Window = mainWin.AddComponent<FUIWindowComponent>();
            fUI.Add(mainWin);
        }

        public void Play(long gold,Action<long> action = null)
        {
            if (Window.IsShowing)
            {
                // Closing the previous run here invokes its callback with its own sumGold before
                // the new amount and callback are stored.
                _Hide();
            }
            sumGold = gold;
            this.action = action;
            mainWin.gold.text = "";
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = new CancellationTokenSource();
            Play(gold, cancellationTokenSource.Token).Coroutine();
            MusicSoundComponent.Instance.PlaySound("sound_lw_bigwin", 1f);
            Show();
        }

        private async ETVoid Play(long gold, CancellationToken cancellationToken)
        {
            // 300 ms pass before the count-up starts; it then tweens from 0 to gold over 3
            // seconds, so gold 600 rises by about 200 per second.
            await TimerComponent.Instance.WaitAsync(300, cancellationToken);
            double baseScore = 0;
            DOTween.To(() => baseScore, value =>
                {
                    GoldHelper.SetGold(mainWin.gold, (long) value);
                }, gold, 3f)
                .SetEase(Ease.Linear);
            MusicSoundComponent.Instance.PlaySound("sound_fish_bigwin_addScore", 1f);
            // The window stays 6000 ms after the count-up starts, so the hold ends about 6.3
            // seconds after Play.
            await TimerComponent.Instance.WaitAsync(6000, cancellationToken);

            if (Window.IsShowing)
            {
                _Hide();
            }
        }

        private void _Hide()
        {
            // sumGold is the amount given to the Play call that started this run.
            action?.Invoke(sumGold);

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
