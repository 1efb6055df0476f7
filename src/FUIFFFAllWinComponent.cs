/*
 * Shows the full-screen all-win window with a counting gold amount and closes it on a timer.
 * SetData starts a delayed sequence: after one second it creates a cancellation source, starts the
 * animation, shows the window and starts the auto-hide, and both coroutines share that source's
 * token. The amount counts up from 0 after a half-second pause, and six seconds after the window
 * is shown it raises FFFBigWinFinish and hides.
 */
using ETModel;
using FairyGUI;
using System.Threading;
using DG.Tweening;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIFFFAllWinComponentAwakeSystem : AwakeSystem<FUIFFFAllWinComponent>
    {
        public override void Awake(FUIFFFAllWinComponent self)
        {
            self.Awake();
        }
    }
    public class FUIFFFAllWinComponent : WindowComponent
    {
        private FUIFFFAllWin fui_FFFAllWin;
        private CancellationTokenSource cancellationTokenSource;
        private Tweener countTween;
        public void Awake()
        {
            CreateView();
            // These three parts follow the engine time scale, so changing it speeds up or slows
            // down their playback.
            fui_FFFAllWin.t1.ignoreEngineTimeScale = false;
            fui_FFFAllWin.Common.ignoreEngineTimeScale = false;
            fui_FFFAllWin.caishen.ignoreEngineTimeScale = false;
        }
        public void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            fui_FFFAllWin = FUIFFFAllWin.CreateInstance();
            fui_FFFAllWin.Name = "FFFAllWin";
            fui_FFFAllWin.MakeFullScreenAndCenter();
            Window = fui_FFFAllWin.AddComponent<FUIWindowComponent>();
            fuiComponent.Add(fui_FFFAllWin);
        }

        public void SetData(E_FFF_AllWinType type,long goldNum)
        {
            DelaySet(type, goldNum).Coroutine();
        }
        
        private async ETVoid DelaySet(E_FFF_AllWinType type,long goldNum)
        {
            await SlotsHelper.Wait(1000);
            // The component may be disposed during the one-second wait, so this check stops the
            // sequence before it touches the view.
            if (this.IsDisposed || fui_FFFAllWin == null)
                return;
            cancellationTokenSource = new CancellationTokenSource();
  
            PlayAllWinAnim(type,goldNum,cancellationTokenSource.Token).Coroutine();
            base.Show();
            AutoHide(cancellationTokenSource.Token).Coroutine();
        }
        
        public async ETVoid PlayAllWinAnim(E_FFF_AllWinType type,long goldNum ,CancellationToken cancellationToken)
        {
            MusicSoundComponent.Instance.PlaySound("sound_fff_showAllWin");
            PlayDynamic(type);
            // The enum value is used directly as the state controller's page index.
            fui_FFFAllWin.state.selectedIndex = (int) type;
            fui_FFFAllWin.JpWinText.text = "";
            await SlotsHelper.Wait(500, cancellationToken);
            // The tween moves a double from 0 to goldNum over 3 seconds with linear easing and
            // writes each value cut to long, so halfway through a 1000 win it shows 500; the gold
            // scale effect runs once it completes.
            double baseScore = 0;
            (countTween = DOTween.To(() => baseScore, value =>
            {
                GoldHelper.SetGold(fui_FFFAllWin.JpWinText, (long) value);
            }, (double) goldNum, 3f).SetEase(Ease.Linear)).onComplete = () =>
            {
                SlotsHelper.PlayGoldScale(fui_FFFAllWin.JpWinText).Coroutine();
            };
        }
        
        private void PlayDynamic(E_FFF_AllWinType type)
        {
            switch (type)
            {
                case E_FFF_AllWinType.js:
                    fui_FFFAllWin.Common.SetAutoPlay();
                    break;
                case E_FFF_AllWinType.js_cs:
                    fui_FFFAllWin.caishen.SetAutoPlay();
                    break;
            }
        }
        
        public async ETVoid AutoHide(CancellationToken cancellationToken)
        {
             await SlotsHelper.Wait(6000, cancellationToken);
             // The finish event is raised before both animations stop and the window hides; the
             // source is cancelled last, ending anything still waiting on its token.
             Game.EventSystem.Run("FFFBigWinFinish");
             fui_FFFAllWin.caishen.Stop(true, true);
             fui_FFFAllWin.Common.Stop(true, true);
             Hide();
             cancellationTokenSource?.Cancel();
        }
        
        public override void Dispose()
        {
            if(this.IsDisposed)
                return;
            base.Dispose();
            // The tween is killed so its setter stops writing into the text field of the view
            // disposed next.
            countTween?.Kill();
            countTween = null;
            fui_FFFAllWin.Dispose();
            fui_FFFAllWin = null;
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
        }
    }
}
