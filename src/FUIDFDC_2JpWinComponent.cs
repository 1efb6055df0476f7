/*
 * Shows a full-screen jackpot win window that counts a gold amount up from zero and closes itself
 * after a delay. SetData shows the view, starts the count-up tween and starts AtuoHide. AtuoHide
 * then hides this window and the main jackpot component and raises the "DFDC2JpFinsh" event.
 */
using System;
using System.Threading;
using DG.Tweening;
using ETModel;

namespace ETHotfix
{
    public class FUIDFDC_2JpWinComponent : WindowComponent
    {
        private FUIDFDC_2JpWin fuiDFDCJpWin;

        /// <summary>
        /// A new source is created on each SetData; its token is what AtuoHide's wait receives, and
        /// Dispose cancels it.
        /// </summary>
        public CancellationTokenSource cancellationTokenSource;

        public void Awake()
        {
            this.CreateView();
        }

        public void CreateView()
        {
            FUIComponent fui = Game.Scene.GetComponent<FUIComponent>();
            this.fuiDFDCJpWin = FUIDFDC_2JpWin.CreateInstance();
            this.fuiDFDCJpWin.Name = "DFDC_2JpWin";
            this.fuiDFDCJpWin.MakeFullScreenAndCenter();
            Window = fuiDFDCJpWin.AddComponent<FUIWindowComponent>();
            this.IsAnim = true;
            this.SortingOrder = 5;
            fui.Add(this.fuiDFDCJpWin, false);
        }

        public void SetData(int jpType, long gold)
        {
            cancellationTokenSource = new CancellationTokenSource();
            // The jackpot type is used directly as the state controller's index.
            this.fuiDFDCJpWin.state.selectedIndex = jpType;
            this.fuiDFDCJpWin.JpWinText.text = "";
            MusicSoundComponent.Instance.StopMusic();
            // The sound key uses the selected page's name, not the index.
            MusicSoundComponent.Instance.PlaySound($"sound_dfdc2_{fuiDFDCJpWin.state.selectedPage}", 1f);
            this.Show();
            double baseScore = 0;
            // The getter always returns 0, so the count always starts at zero. For example, gold =
            // 600 shows about 100 more each second over 6 seconds, with the value cut to a whole
            // number.
            DOTween.To(() => baseScore, (value) =>
            {
                GoldHelper.SetGold(this.fuiDFDCJpWin.JpWinText, (long)value);
            }, gold, 6).SetEase(Ease.Linear).onComplete = () =>
            {
                SlotsHelper.PlayGoldScale(this.fuiDFDCJpWin.JpWinText).Coroutine();
            };
            AtuoHide(cancellationTokenSource.Token).Coroutine();
        }

        public async ETVoid AtuoHide(CancellationToken cancellationToken)
        {
            // The 8-second wait outlasts the 6-second count-up, so the scale effect starts before
            // the window hides.
            await SlotsHelper.Wait(8000, cancellationToken);
            this.Hide();
            Game.Scene.GetComponent<FUIDFDC_2JpMainComponent>().Hide();
            Game.EventSystem.Run("DFDC2JpFinsh");
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();

            this.fuiDFDCJpWin.Dispose();
            this.fuiDFDCJpWin = null;
            
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
        }
    }


    [ObjectSystem]
    public class FUIDFDC_2MainComponentAwakeSystem : AwakeSystem<FUIDFDC_2MainComponent>
    {
        public override void Awake(FUIDFDC_2MainComponent self)
        {
            // Forwards the framework's awake call to the component's own Awake.
            self.Awake();
        }
    }
}
