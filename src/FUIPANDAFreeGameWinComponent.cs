/*
 * Shows the free-game total. SetData restarts the intro transition and both spine animations at
 * the slots time scale, shows the window and starts PlayGold. PlayGold writes the free-game count,
 * counts the won gold up from zero, switches back to the main music, tells the panda state machine
 * the free game has finished, and hides the window. One cancellation source covers one showing;
 * SetData and Dispose cancel it, which also kills the count-up tween.
 */
using System.Threading;
using DG.Tweening;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIPANDAFreeGameWinComponentAwakeSystem : AwakeSystem<FUIPANDAFreeGameWinComponent>
    {
        public override void Awake(FUIPANDAFreeGameWinComponent self)
        {
            self.Awake();
        }
    }

    public class FUIPANDAFreeGameWinComponent : WindowComponent
    {
        private FUIPANDAFreeGameWin fuiFreeGameWin;
        private Tweener tweener_1;
        /// <summary>
        /// Replaced on each SetData; its token controls every wait in PlayGold.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;

        #region AWAKE

        public void Awake()
        {
            CreateView();
        }

        private void CreateView()
        {
            FUIComponent fuiBinder = Game.Scene.GetComponent<FUIComponent>();
            fuiFreeGameWin = FUIPANDAFreeGameWin.CreateInstance();
            fuiFreeGameWin.Name = "PANDAFreeGameWin";
            fuiFreeGameWin.MakeFullScreenAndCenter();
            Window = fuiFreeGameWin.AddComponent<FUIWindowComponent>();
            fuiBinder.Add(fuiFreeGameWin);
        }

        #endregion

        #region PUBLIC Method

        /// <summary>
        /// 免费游戏总奖励预览
        /// </summary>
        public void SetData(long gold, int count)
        {
            // Stops a PlayGold still running from a previous call before a new one starts.
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = new CancellationTokenSource();
            tweener_1 = null;
            fuiFreeGameWin.t0.timeScale = SlotsHelper.SlotsTimeScale;
            // The spines are reinitialized before their time scale is set, so each showing starts
            // its animation over.
            fuiFreeGameWin.spine_GLoader3D1.spineAnimation.Initialize(true);
            fuiFreeGameWin.spine_GLoader3D2.spineAnimation.Initialize(true);
            fuiFreeGameWin.spine_GLoader3D1.spineAnimation.timeScale = SlotsHelper.SlotsTimeScale;
            fuiFreeGameWin.spine_GLoader3D2.spineAnimation.timeScale = SlotsHelper.SlotsTimeScale;
            fuiFreeGameWin.t0.Play();
            PlayGold(gold, count, cancellationTokenSource.Token).Coroutine();
            Show();
        }

        private async ETVoid PlayGold(long gold, int count, CancellationToken cancellationToken)
        {
            fuiFreeGameWin.freeGameText.text = count.ToString();
            fuiFreeGameWin.freeWinText.text = "";
            
            // Registered before the first wait, so a cancellation after the tween exists kills it.
            cancellationToken.Register(() =>
            {
                tweener_1?.Kill();
            });

            await SlotsHelper.Wait(1000, cancellationToken);

            double baseScore = 0f;
            tweener_1 = DOTween.To(() => baseScore, value =>
            {
                GoldHelper.SetGold(fuiFreeGameWin.freeWinText, (long) value);
            }, gold, 5f);
            // The tween's speed follows the slots time scale, as the animations do.
            tweener_1.timeScale = SlotsHelper.SlotsTimeScale;
            
            tweener_1.onComplete = () =>
            {
                SlotsHelper.PlayGoldScale(fuiFreeGameWin.freeWinText).Coroutine();
            };
            
            // The first wait uses SlotsHelper.Wait, the same as the tween's 5-second length; the
            // second uses the plain timer.
            await SlotsHelper.Wait(5000, cancellationToken);
            await TimerComponent.Instance.WaitAsync(2000, cancellationToken);
            
            MusicSoundComponent.Instance.PlayMusic("bg_panda_main");
            
            // The finish is reported before the window hides.
            Game.Scene.GetComponent<FUIPANDAMainComponent>().FSMComponent.FreeGameFinish();
            Hide();
        }

        #endregion

        #region 释放资源

        public override void Dispose()
        {
            if(IsDisposed)return;
            base.Dispose();
            fuiFreeGameWin.Dispose();
            fuiFreeGameWin = null;
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
        }

        #endregion
    }
}
