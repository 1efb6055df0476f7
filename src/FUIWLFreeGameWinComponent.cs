/*
 * Shows the free-game win window. SetData starts a fresh cancellation source, launches the
 * count-up animation, plays the win sound, shows the window and starts AutoHide, and all of these
 * share one token. PlaySpineAnim counts the amount from 0 to gold over three seconds, then
 * switches the spine to its looping animation once the one-shot has finished. After 5000 ms
 * AutoHide raises "WLFreeGameFinsh", hides the window and cancels the token so pending waits stop.
 */
using ETModel;
using System;
using System.Threading;
using DG.Tweening;
using FairyGUI;
using Spine;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIWLFreeGameWinComponentAwakeSystem : AwakeSystem<FUIWLFreeGameWinComponent>
    {
        public override void Awake(FUIWLFreeGameWinComponent self)
        {
            self.Awake();
        }
    }
    
    public class FUIWLFreeGameWinComponent : WindowComponent
    {
        private FUIWLFreeGameWin FuiWLFreeGameWin;
        
        /// <summary>
        /// Replaced on each SetData; cancelled by AutoHide or Dispose.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;
        public void Awake()
        {
            CreateView();
        }

        public void  CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            FuiWLFreeGameWin = FUIWLFreeGameWin.CreateInstance();
            FuiWLFreeGameWin.Name = "WLFreeGameWin";
            FuiWLFreeGameWin.MakeFullScreenAndCenter();
            Window = FuiWLFreeGameWin.AddComponent<FUIWindowComponent>();
            
            
            fuiComponent.Add(FuiWLFreeGameWin,false);
        }

        public void SetData(long gold)
        {
            cancellationTokenSource = new CancellationTokenSource();
            PlaySpineAnim(gold,cancellationTokenSource.Token).Coroutine();
            MusicSoundComponent.Instance.PlaySound("sound_wl_freegame_win", 1f);
            base.Show();
            AutoHide(cancellationTokenSource.Token).Coroutine();
        }

        public async ETVoid PlaySpineAnim(long gold, CancellationToken cancellationToken)
        {
            FuiWLFreeGameWin.freeWinText.text = "";
            TrackEntry trackEntry = FuiWLFreeGameWin.spine_GLoader3D.spineAnimation.AnimationState.SetAnimation(0, "animation", false);
            // Example: an animation from 0 to 3.0 seconds gives 3000 ms, so the waits are 800 ms
            // then 2200 ms, and "animation2" starts as the one-shot ends.
            long time = (long) ((trackEntry.AnimationEnd - trackEntry.AnimationStart)*1000f);
            await SlotsHelper.Wait(800, cancellationToken);
            double baseScore = 0;
            // Tween values are truncated to long before display, so 1234.7 shows as 1234.
            DOTween.To(() => baseScore, x => {
                    GoldHelper.SetGold(FuiWLFreeGameWin.freeWinText, (long) x);
                }, gold, 3f).SetEase(Ease.Linear)
                .onComplete = () =>
                     {
                         SlotsHelper.PlayGoldScale(FuiWLFreeGameWin.freeWinText).Coroutine();
                     };

            await SlotsHelper.Wait(time-800, cancellationToken);
            FuiWLFreeGameWin.spine_GLoader3D.spineAnimation.AnimationState.SetAnimation(0, "animation2", true);
        } 
        
        public async ETVoid AutoHide(CancellationToken cancellationToken)
        {
            await SlotsHelper.Wait(5000,cancellationToken);
            Game.EventSystem.Run("WLFreeGameFinsh");
            Hide();
            // Cancels the shared token so a PlaySpineAnim that is still waiting stops before it
            // switches animations.
            cancellationTokenSource?.Cancel();
        }
        
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
            base.Dispose();
        }

    }
}
