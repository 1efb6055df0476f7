/*
 * Owns the slot machine's state machine and the data its states share: the main view, the
 * free-game flag and counts, the latest Slots_Result, the completion sources that states await,
 * and the music state. Awake stores the main view and enters Idle. SetState passes this component
 * to each state's Enter. ReadyStart prepares the view and sends the settle request. The score
 * helpers tween ScoreWin toward a target; AddGold completes AddScoreTcs when its tween ends.
 * Dispose cancels any pending delayed music stop.
 */
using System.Collections.Generic;
using System.Threading;
using DG.Tweening;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
    public partial class SlotsSweetBonanzaMainFSMComponent: Component
    {
        public FUISweetBonanzaMainComponent Main;

        public bool IsInFreeGame;

        public int FreeGameUseNum;

        public int TotalFreeGameCount;

        public Slots_Result Slots_Result;
        
        /// <summary>
        /// Each state is a single instance created with the component. States that keep param or
        /// Main in fields refill them on every Enter.
        /// </summary>
        private FSM<SlotsSweetBonanzaMainFSMComponent> fsm = new FSM<SlotsSweetBonanzaMainFSMComponent>();
        public IdleState Idle_State = new IdleState();
        public StartState Start_State = new StartState();
        public AutoStartState AutoStart_State = new AutoStartState();
        public ScrollFinishState ScrollFinsh_State = new ScrollFinishState();
        public SettleNormalState SettleNormal_State = new SettleNormalState();
        public SettleMultipleState SettleMultiple_State = new SettleMultipleState();
        public FreeGameTipState FreeGameTip_State = new FreeGameTipState();
        public FreeGameState FreeGame_State = new FreeGameState();
        public FreeGameScrollFinishState FreeGameScrollFinish_State = new FreeGameScrollFinishState();
        public FreeGameFinishState FreeGameFinish_State = new FreeGameFinishState();
        public FinishState Finish_State = new FinishState();
        public GamePlayBackFinishedState GamePlayBackFinished_State = new GamePlayBackFinishedState();

        public ETTaskCompletionSource FreeGameTcs;
        
        public ETTaskCompletionSource BigWinTcs;
        
        public ETTaskCompletionSource AddScoreTcs;

        /// <summary>
        /// Only the big-win tween is stored, so StopAddGold can end that tween early.
        /// </summary>
        public Tweener tween_score;

        public CancellationTokenSource cancellationToken_Sound;

        /// <summary>
        /// ReadyStart starts the base music only when this is not already Play. DelayStopSound and
        /// the big-win paths set it back to None.
        /// </summary>
        public E_SweetBonanza_Sound E_Sound_State;

        /// <summary>
        /// True from the moment Idle is left until Idle is entered again.
        /// </summary>
        public bool isRunState;
        
        public void Awake(FUISweetBonanzaMainComponent main)
        {
            Main = main;
            SetState(Idle_State);
        }
        
        public void SetState(IState<SlotsSweetBonanzaMainFSMComponent> state)
        {
            this.fsm.SetState(state, this);
        }

        private void ReadyStart(FUISweetBonanzaMainComponent main)
        {
            main.scoreWin = 0;
            main.CurrentWinGold = 0;
            main.EndIndex = 5;
            main.SetCanStop(false);
            main.SlotsScrollComponent.InitToken();
            main.SlotsScrollComponent.Remove().Coroutine();
            main.DisableAllButton();
            // Cancelling here prevents a delayed stop requested by an earlier round from cutting
            // off this spin's music.
            cancellationToken_Sound?.Cancel();
            if (E_Sound_State != E_SweetBonanza_Sound.Play)
            {
                MusicSoundComponent.Instance.PlayGameMusic("sound_sweet_bg_basic");
                E_Sound_State = E_SweetBonanza_Sound.Play;
            }
            // The settle type is snapshotted so FinishState's evaluation threshold follows the
            // type used for this spin.
            main.E_CurrentSettle_Type = main.Settle_Type;
            Slots_SweetBonanza_Helper.Settle(main.YaFen, (int) main.Settle_Type);
            main.SetTipText(E_Slots_TipState.Scroll);
            main.YaFenCallBack(main.Cost_Rate);
        }

        public async ETVoid DelayStopSound(CancellationToken cancellation)
        {
            // After a 10 s wait, the music stops and E_Sound_State returns to None, so the next
            // ReadyStart starts it again.
            await TimerComponent.Instance.WaitAsync(10000, cancellation);
            MusicSoundComponent.Instance.StopGameMusic();
            E_Sound_State = E_SweetBonanza_Sound.None;
        }

        public void AddGoldForBigWin(double addGold, E_BigWinType type)
        {
            var score = Main.ScoreWin;
            var final = Main.ScoreWin + addGold;
            // The duration is type × 10 seconds; for example, type 2 gives a 20 s count-up.
            tween_score = DOTween.To(() => score, value => Main.ScoreWin = (long) value, final, (int) type * 10)
                .SetEase(Ease.Linear);
            // onComplete sets the exact final value, because the intermediate setter steps are
            // truncated by the cast to long.
            tween_score.onComplete = () => { Main.ScoreWin = (long) final; };
        }

        public void AddGold(double addGold)
        {
            MusicSoundComponent.Instance.PlaySound("sound_sweet_free_addScore", Time.timeScale);
            var score = Main.ScoreWin;
            var final = Main.ScoreWin + addGold;
            DOTween.To(() => score, value => Main.ScoreWin = (long) value, final, 0.6f).SetEase(Ease.Linear)
                .onComplete = () =>
            {
                Main.ScoreWin = (long) final;
                // AddScoreTcs must be created before AddGold is called, as SettleMultipleState
                // does.
                AddScoreTcs.TrySetResult();
            };
        }

        public void StopAddGold()
        {
            if (tween_score != null)
            {
                // Kill(true) completes the tween before killing it, so onComplete still writes the
                // final ScoreWin.
                tween_score.Kill(true);
            }
        }

        public override void Dispose()
        {
            if (IsDisposed)
                return;
            base.Dispose();
            // Cancels a delayed music stop that is still pending, so it cannot act after disposal.
            cancellationToken_Sound?.Cancel();
            cancellationToken_Sound = null;
        }
    }
}
