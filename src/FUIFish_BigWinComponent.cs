/*
 * Shows a full-screen big-win window that counts a gold amount up from zero, plays spine
 * animations and sounds, and hides itself after a fixed hold. Awake builds the window and attaches
 * the bigwin particle prefab. Play then picks a path from the fish type: the dragon path
 * (Play_Dragon) or the standard path (the Play coroutine). It resets the texts and starts one
 * coroutine bound to a fresh CancellationTokenSource. Both coroutines end in _Hide, which runs the
 * stored callback with sumGold, cancels the token and hides the window. If Play is called while
 * the window is showing, the previous run is hidden first, so its callback fires before the new
 * one is stored.
 */
using System;
using System.Threading;
using DG.Tweening;
using ETModel;
using Spine;
using Spine.Unity;
using FairyGUI;
using UnityEngine;
using DisplayObject = FairyGUI.DisplayObject;

namespace ETHotfix
{
    public class FUIFish_BigWinComponent : WindowComponent
    {
        /// <summary>
        /// Created for each Play call and cancelled and cleared by _Hide and Dispose; every timer
        /// wait in the coroutines takes its token.
        /// </summary>
        public CancellationTokenSource cancellationTokenSource;
        private FUIFish_BigWin mainWin;
        private GoWrapper Wrapper;

        /// <summary>
        /// Callback passed to Play and invoked by _Hide with sumGold; it stays set until the next
        /// Play replaces it.
        /// </summary>
        private Action<long> action;
        private long sumGold;
        public EDie_FishType die_FishType;
        public void Awake()
        {
            CreateView();
            SetParticle();
        }
        
        public void CreateView()
        {
            FUIComponent fUI = Game.Scene.GetComponent<FUIComponent>();
            mainWin = FUIFish_BigWin.CreateInstance();
            mainWin.Name = "Fish_BigWin";
            mainWin.MakeFullScreenAndCenter();
            Window = mainWin.AddComponent<FUIWindowComponent>();
            fUI.Add(mainWin);
        }

        public void SetParticle()
        {
            GameObject prefab = GiftBagHelper.GetEffectAssect("bigwin");
            Wrapper = new GoWrapper(prefab);
            // The GoWrapper holds the prefab object inside the gold_effect holder; Dispose
            // destroys its wrapTarget.
            mainWin.gold_effect.SetNativeObject((DisplayObject) Wrapper);
        }

        public void Play(long gold, EDie_FishType type, bool isAwake = false, Action<long> action = null)
        {
            // A run still on screen is closed first, which invokes its callback and cancels its
            // token before the new values overwrite them.
            if (Window.IsShowing)
            {
                _Hide();
            }

            die_FishType = type;
            sumGold = gold;
            this.action = action;
            MusicSoundComponent.Instance.PlaySound("sound_lw_bigwin", 1f);
            
            // Both texts are cleared so no amount from the previous run shows before the tween
            // writes its first value.
            mainWin.WinText.text = "";
            mainWin.Win_Xfl_Text.text = "";
            // The XiFangLong type uses the dragon spine and Win_Xfl_Text, with the particle effect
            // on at once. Every other type uses BigWin_spine and WinText, and its effect appears
            // only after the 400 ms delay in the Play coroutine.
            if (type == EDie_FishType.XiFangLong)
            {
                mainWin.BigWin_spine.visible = false;
                mainWin.Win_Xfl_Text.visible = true;
                mainWin.WinText.visible = false;
                mainWin.gold_effect.visible = true;
                mainWin.Dragon_spine.spineAnimation.Initialize(false);
                cancellationTokenSource = new CancellationTokenSource();
                Play_Dragon(gold, cancellationTokenSource.Token,isAwake).Coroutine();
                Show();
            }
            else
            {
                mainWin.BigWin_spine.spineAnimation.Initialize(true);
            mainWin.Dragon_spine.visible = false;
            mainWin.WinText.visible = true;
            mainWin.Win_Xfl_Text.visible = false;
            mainWin.gold_effect.visible = false;
            cancellationTokenSource = new CancellationTokenSource();
            Play(gold, cancellationTokenSource.Token).Coroutine();
            Show();
            }
        }


        public async ETVoid Play_Dragon(long gold, CancellationToken cancellationToken,bool isAwake)
        {
            mainWin.Dragon_spine.visible = true;
            // isAwake chooses which looping dragon clip plays: animation2 when true, animation1
            // otherwise.
            if (isAwake)
              mainWin.Dragon_spine.spineAnimation.AnimationState.SetAnimation(0, "animation2", true);
            else
              mainWin.Dragon_spine.spineAnimation.AnimationState.SetAnimation(0, "animation1", true);
            double baseScore = 0;
            // Tweens a local double from 0 to gold over 3 seconds linearly, writing the truncated
            // value through GoldHelper; for gold 3000 the text shows about 1000 after one second.
            DOTween.To(() => baseScore, value =>
                {
                    GoldHelper.SetGold(mainWin.Win_Xfl_Text, (long) value);
                }, gold, 3f)
                .SetEase(Ease.Linear);
            MusicSoundComponent.Instance.PlaySound("sound_fish_bigwin_addScore", 1f);

            // Holds the window for 6000 ms after the count-up starts, so the 3-second count
            // finishes with 3 seconds to spare.
            await TimerComponent.Instance.WaitAsync(6000, cancellationToken);

            // The window may already be hidden, for example by a newer Play, in which case _Hide
            // is not repeated.
            if (Window.IsShowing)
            {
                _Hide();
            }
        }

        public async ETVoid Play(long gold, CancellationToken cancellationToken)
        {
            mainWin.BigWin_spine.visible = true;
            Spine.TrackEntry ani;

            // The TrackEntry of this non-looping intro clip supplies the clip length used for
            // showTime.
            ani = mainWin.BigWin_spine.spineAnimation.AnimationState.SetAnimation(0, "animation5", false);

            await TimerComponent.Instance.WaitAsync(400, cancellationToken);
            mainWin.gold_effect.visible = true;
            // Clip length in milliseconds. For AnimationStart 0 and AnimationEnd 2.5, showTime is
            // 2500, so after the 400 ms already waited the next wait is 2100 ms and animation6
            // starts when the intro ends.
            long showTime = (long) ((ani.AnimationEnd - ani.AnimationStart) * 1000);
            double baseScore = 0;
            DOTween.To(() => baseScore, value =>
                {
                    GoldHelper.SetGold(mainWin.WinText, (long) value);
                }, gold, 3f)
                .SetEase(Ease.Linear);
            MusicSoundComponent.Instance.PlaySound("sound_fish_bigwin_addScore", 1f);

            await TimerComponent.Instance.WaitAsync(showTime - 400, cancellationToken);
            mainWin.BigWin_spine.spineAnimation.AnimationState.SetAnimation(0, "animation6", true);
            await TimerComponent.Instance.WaitAsync(6000, cancellationToken);
            if (Window.IsShowing)
            {
                _Hide();
            }
        }

        public void _Hide()
        {
            // Only non-XiFangLong runs raise the Show_GoodEvaluate event.
            if (die_FishType != EDie_FishType.XiFangLong)
            {
                Game.EventSystem.Run("Show_GoodEvaluate");
            }

            action?.Invoke(sumGold);

            // The callback runs before the token is cancelled, and clearing the field keeps a
            // later Dispose or _Hide from cancelling the same source again.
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

            // Destroys the wrapped particle object created in SetParticle, then disposes the base
            // window and cancels any running playback.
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
