/*
 * Shows a full-screen win celebration for a slot game. Awake builds the window, attaches the
 * particle effect and wires the skip button. Each win then goes through SetData and DelaySet,
 * which picks the Big, Mega or Super tier from the multiple, plays that tier's transition, starts
 * PlayGold and shows the window. PlayGold counts the win text up from 0 over ten seconds and hides
 * the window itself about 11.5 seconds after it starts, unless the skip button or a hide gets
 * there first. Both routes end in HideAndSendEvent, which raises the finishing event for the
 * calling game and cancels the shared token so that a pending PlayGold wait stops.
 */
using System;
using FairyGUI;
using ETModel;
using DG.Tweening;
using UnityEngine;
using System.Threading;
using Spine;
using Spine.Unity;

namespace ETHotfix
{
    public class FUISlots_WinComponent : WindowComponent
    {
        private FUISlots_Win mainWin;
        /// <summary>
        /// Created anew for every win in DelaySet; cancelling it ends PlayGold's waits and kills
        /// the count-up tween through the callback registered there.
        /// </summary>
        public CancellationTokenSource cancellationTokenSource;
        public long goldNum;
        public E_Slots_WinType type;
        private Tweener tweener_1;
        public string CurrentGame = "None";
        /// <summary>
        /// Set when the count-up tween finishes; from then on the skip button does nothing and the
        /// window is left to PlayGold's own timeout.
        /// </summary>
        private bool isComplete;
        public int multiple;
        private GoWrapper Wrapper;
        /// <summary>
        /// CreateView has to run first, since SetParticle and the button wiring both read mainWin.
        /// </summary>
        public void Awake()
        {
            CreateView();
            SetParticle();
            this.mainWin.Btn_SkipWin.self.onClick.Add(this.OnClickHide);

            // With false, the three tier transitions follow Unity's time scale instead of running
            // at real-time speed.
            mainWin.BigWin.ignoreEngineTimeScale = false;
            mainWin.MegaWin.ignoreEngineTimeScale = false;
            mainWin.SuperWin.ignoreEngineTimeScale = false;
        }
        public void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            this.mainWin = FUISlots_Win.CreateInstance();
            this.mainWin.Name = "##Slots_Win";
            this.mainWin.MakeFullScreenAndCenter();
            this.Window = mainWin.AddComponent<FUIWindowComponent>();
            fuiComponent.Add(mainWin);
        }

        /// <summary>
        /// 设置Win动画速度
        /// </summary>
        public void SetTimeScale()
        {
            // Re-initialising each tier's two Spine animations makes a new win start them from a
            // fresh state rather than where the last one stopped.
            mainWin.BigWin1.spineAnimation.Initialize(true);
            mainWin.BigWin2.spineAnimation.Initialize(true);

            mainWin.MegaWin1.spineAnimation.Initialize(true);
            mainWin.MegaWin2.spineAnimation.Initialize(true);


            mainWin.SuperWin1.spineAnimation.Initialize(true);
            mainWin.SuperWin2.spineAnimation.Initialize(true);
        }

        /// <summary>
        /// 设置赢取界面
        /// </summary>
        public void SetData(long gold,int multiple,string gameName)
        {
            // Clearing isComplete re-enables the skip button, which a previous finished count
            // would otherwise leave inert.
            tweener_1 = null;
            isComplete = false;
            mainWin.Btn_SkipWin.self.visible = true;
            SetTimeScale();
            DelaySet(gold, multiple,gameName);
        }

        public void SetParticle()
        {
            var asset = GiftBagHelper.GetEffectAssect("bigwin");
            Wrapper = new GoWrapper(asset);
            mainWin.goldEffect.SetNativeObject(Wrapper);
        }

        private void DelaySet(long gold, int multiple,string gameName)
        {
            cancellationTokenSource = new CancellationTokenSource();
            CurrentGame = gameName;
            goldNum = gold;
            this.multiple = multiple;
            // Tier thresholds are checked from the top: a multiple of 75 gives SuperWin, 45 gives
            // MegaWin, and 29 or anything lower, including zero or negatives, gives BigWin.
            if (multiple >= 60)
            {
                this.type = E_Slots_WinType.SuperWin;
                mainWin.SuperWin.Play();
            }
            else if (multiple >= 30)
            {
                this.type = E_Slots_WinType.MegaWin;
                mainWin.MegaWin.Play();
            }
            else
            {
                this.type = E_Slots_WinType.BigWin;
                mainWin.BigWin.Play();
            }
            PlayGold(cancellationTokenSource.Token).Coroutine();
            Show();
        }

        public async ETVoid PlayGold(CancellationToken cancellationToken)
        {
            MusicSoundComponent.Instance.StopMusic();
            // The sound key comes from the tier name, for example "sound_Slots_MegaWin";
            // HideAndSendEvent stops the same key, so type must not change while the window is up.
            MusicSoundComponent.Instance.PlayCanStopSound($"sound_Slots_{this.type.ToString()}");
            mainWin.WinText.text = "";
            await SlotsHelper.Wait(500, cancellationToken);
            double baseScore = 0;
            cancellationToken.Register(() =>
            {
                tweener_1.Kill();
            });
            // The getter only supplies the start value 0; the tween then moves linearly to goldNum
            // over 10 seconds and writes each step, truncated to long, into WinText.
            tweener_1 = DOTween.To(() => { return baseScore; }, value =>
             {
                 GoldHelper.SetGold(this.mainWin.WinText, (long)value);
             }, goldNum, 10).SetEase(Ease.Linear);
            tweener_1.onComplete = () =>
            {
                SlotsHelper.PlayGoldScale(this.mainWin.WinText).Coroutine();
                isComplete = true;
            };
            // 11000 ms covers the 10-second count plus one second of hold before the automatic
            // hide.
            await SlotsHelper.Wait(11000, cancellationToken);
            if (Window.IsShowing)
            {
                HideAndSendEvent();
            }
        }

        /// <summary>
        /// Skipping mid-count stops PlayGold and jumps the text straight to the full amount with a
        /// pop. It hides the button so it cannot be pressed twice, then closes the window after one
        /// second.
        /// </summary>
        private void OnClickHide()
        {
            if (isComplete)
            {
                return;
            }
            cancellationTokenSource?.Cancel();
            
            GoldHelper.SetGold(this.mainWin.WinText,goldNum);
            SlotsHelper.PlayGoldScale(this.mainWin.WinText).Coroutine();
            mainWin.Btn_SkipWin.self.visible = false;
            AutoHide().Coroutine();
        }

        private async ETVoid AutoHide()
        {
            await SlotsHelper.Wait(1000);
            if (Window.IsShowing)
            {
                HideAndSendEvent();
            }
        }

        private void HideAndSendEvent()
        {
            MusicSoundComponent.Instance.StopCanStopSound("sound_Slots_"+type.ToString());
            // A game name not listed here raises no event, but the window is still hidden.
            if(CurrentGame == "Slots_DFDC_2_Game")
            {
                Game.EventSystem.Run("DFDC2BigWinFinish");
            }
            if (CurrentGame == "Slots_DFDC_Game")
            {
                Game.EventSystem.Run("DFDCBigWinFinish");
            }
            if (CurrentGame == "Slots_FFF_Game")
            {
                Game.EventSystem.Run("FFFBigWinFinish");
            }
            if (CurrentGame == "Slots_WL_Game")
            {
                Game.EventSystem.Run("WLBigWinFinish");
            }
            if (CurrentGame == "Slots_PigBank_Game")
            {
                Game.EventSystem.Run("PigBankBigWinFinish");
            }
            if (CurrentGame == "Slots_WL_2_Game")
            {
                Game.EventSystem.Run("WL_2BigWinFinish");
            }
            if (CurrentGame == "Slots_PANDA_Game")
            {
                Game.EventSystem.Run("PANDABigWinFinish");
            }
            Hide();
            // Cancelling after Hide stops a PlayGold wait still pending after a skip; nulling the
            // source makes the later cancel in Dispose do nothing.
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
            // The particle object wrapped in SetParticle is destroyed here as well.
            if (Wrapper != null)
                UnityEngine.Object.Destroy(Wrapper.wrapTarget);
            cancellationTokenSource?.Cancel();
            cancellationTokenSource = null;
        }
    }

}
