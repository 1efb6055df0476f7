/*
 * Shows the jackpot win window. SetData selects the page by jackpot index, stops the music and
 * plays a sound named after that page. It then shows the window and counts the displayed gold up
 * from 0 to the amount in a linear 6-second tween, with a scale effect when the count finishes.
 * After 8000 ms, AtuoHide hides this window and the pick window and raises the DFDCJpFinsh event.
 */
using DG.Tweening;
using ETModel;
using System.Threading;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIDFDCJpWinComponentAwakeSystem : AwakeSystem<FUIDFDCJpWinComponent>
    {
        public override void Awake(FUIDFDCJpWinComponent self)
        {
            self.Awake();
        }
    }

    public class FUIDFDCJpWinComponent : WindowComponent
    {
        FUIDFDCJpWin fuiDFDCJpWin;

        public CancellationTokenSource cancellationTokenSource;


        public void Awake()
        {
            CreateView();
        }

        public void CreateView()
        {
            var fuicomponent = Game.Scene.GetComponent<FUIComponent>();

            fuiDFDCJpWin = FUIDFDCJpWin.CreateInstance();

            fuiDFDCJpWin.Name = "DFDCJpWin";

            fuiDFDCJpWin.MakeFullScreenAndCenter();

            Window = fuiDFDCJpWin.AddComponent<FUIWindowComponent>();
            IsAnim = true;
            SortingOrder = 5;

            fuicomponent.Add(fuiDFDCJpWin);
        }

        public void SetData(int jpType, long gold)
        {
            // Every call creates a new source, and this call's token goes to AtuoHide; Dispose
            // cancels whichever source is current.
            cancellationTokenSource = new CancellationTokenSource();
            fuiDFDCJpWin.state.selectedIndex = jpType;
            // The text is emptied so that nothing shows until the tween's first update writes it.
            fuiDFDCJpWin.JpWinText.text = "";
            MusicSoundComponent.Instance.StopMusic();
            // The sound name is built from the page that the previous line selected, in the form
            // "sound_<page>_Jackpot".
            MusicSoundComponent.Instance.PlaySound("sound_" + fuiDFDCJpWin.state.selectedPage + "_Jackpot");
            Show();
            double baseScore = 0;
            // The setter never writes baseScore, so the tween always starts at 0. Each update
            // casts to long, which drops fractions, so the final update shows exactly gold.
            DOTween.To(() => baseScore, (value) =>
            {
                GoldHelper.SetGold(fuiDFDCJpWin.JpWinText, (long) value);
            }, gold, 6).SetEase(Ease.Linear).onComplete = () =>
            {
                SlotsHelper.PlayGoldScale(fuiDFDCJpWin.JpWinText).Coroutine();
            };

            AtuoHide(cancellationTokenSource.Token).Coroutine();
        }

        public async ETVoid AtuoHide(CancellationToken cancellationToken)
        {
            // The 8000 ms wait outlasts the 6-second count, so the full amount and the scale
            // effect are shown before hiding.
            await SlotsHelper.Wait(8000, cancellationToken);

            Hide();
            Game.Scene.GetComponent<FUIDFDCJpMainComponent>().Hide();
            Game.EventSystem.Run("DFDCJpFinsh");
            // The wait has already finished at this point, so Cancel only marks the source as
            // cancelled.
            cancellationTokenSource?.Cancel();
        }

        public override  void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();
            fuiDFDCJpWin.Dispose();
            fuiDFDCJpWin = null;
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
        }
    }
}
