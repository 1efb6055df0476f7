/*
 * Drives the main PAMAN screen through a fixed set of state objects held by this one component.
 * Each state acts on Enter: it changes buttons, sounds and bets on the screen component, and often
 * starts an async step that later moves to another state. A manual round goes from bet to in-bet
 * for each stage, then to open award, then to score or quick score, and back to idle. Auto play
 * instead loops its bets inside the auto state and pauses on AutoGameTcs between stages. All
 * states share BetStage, IsScoreState and one cancellation source, which most states cancel and
 * replace on entry so that timed waits left by the state being replaced stop.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using DG.Tweening;
using ETModel;
using FairyGUI;
using Card = ETHotfix.Poker.Card;

namespace ETHotfix
{
    // PAMAN状态机组件， 用来控制mainUI的状态
    public class Card_PAMAN_MainFSMComponent: Component
    {
        /// <summary>
        /// Screen component that every state reads and drives; it is set once in Awake and reached
        /// by the states through their param argument.
        /// </summary>
        public FUIPAMAN_MainComponent Main;

        /// <summary>
        /// Current bet stage; idle resets it to None, BetState and AwaitAutoGame each advance it by
        /// one enum step, and it is not advanced past Fourth.
        /// </summary>
        public EPAMAN_BetStage BetStage;
        /// <summary>
        /// ScoreState.Enter sets this and IdelState clears it; SetScoreState reads it, so a second
        /// press while scoring goes to quick score.
        /// </summary>
        public bool IsScoreState = false;   // 自动游戏是否点打退按钮
        /// <summary>
        /// The state machine; SetState passes this component to each state's Enter.
        /// </summary>
        private FSM<Card_PAMAN_MainFSMComponent> fsm = new FSM<Card_PAMAN_MainFSMComponent>();
        
        /// <summary>
        /// Idle, bet, auto, all-open, open-award and quick-score each cancel this and replace it on
        /// entry; score and stop reuse whatever source they find.
        /// </summary>
        public CancellationTokenSource cancellationTokenSource = null;  // 中断等待用
        
        /// <summary>
        /// Created in AwaitAutoGame after the bet reply; the auto loop stays suspended on its task
        /// until something completes it.
        /// </summary>
        public ETTaskCompletionSource AutoGameTcs;  // 自动结束后的继续下注
        public void Awake(FUIPAMAN_MainComponent main)
        {
            this.Main = main;
        }
        #region 状态
        
        /// <summary>
        /// One shared instance of each state; the states keep per-use data such as main in their
        /// own fields.
        /// </summary>
        public IdelState Idel_State = new IdelState();
        public BetState Bet_State = new BetState();
        public InBetState InBet_State = new InBetState();
        public AutoState Auto_State = new AutoState();
        public AllOpenState AllOpen_State = new AllOpenState();
        public OpenAwardState OpenAward_State = new OpenAwardState();
        public ScoreState Score_State = new ScoreState();
        public QuickScoreState Quick_State = new QuickScoreState();
        public StopState Stop_State = new StopState();
        
        /// <summary>
        /// Every transition goes through here, including those made by async steps after a wait.
        /// </summary>
        public void SetState(IState<Card_PAMAN_MainFSMComponent> state)
        {
            fsm.SetState(state, this);
        }

        // 按钮是打退
        public void SetScoreState()
        {
            // The first press enters ScoreState, which sets IsScoreState; a press during that
            // count finds it true and switches to quick score, which jumps straight to the final
            // gold.
            if (this.IsScoreState)
            {
                SetState(Quick_State);
            }
            else
            {
                SetState(Score_State);
            }
        }
        #endregion

        /// <summary>
        /// Resets the round on entry, except in unfinished auto play, where it shows the idle
        /// welcome screen and schedules the next auto round.
        /// </summary>
        public class IdelState : IState<Card_PAMAN_MainFSMComponent>
        {
            public override void Enter(Card_PAMAN_MainFSMComponent param)
            {
                MusicSoundComponent.Instance.StopMusic();
                MusicSoundComponent.Instance.StopSound();
                // Pending waits of the previous state are cancelled before the source is replaced,
                // so a late timer from that state cannot still move the machine.
                param.cancellationTokenSource?.Cancel();
                param.cancellationTokenSource = new CancellationTokenSource();
                if(param.Main.isAutoGame && !param.Main.Ai_Component.IsComplete())
                {
                    param.Main.SetWelComeState(EPAMAN_WelcomState.welcome);
                    param.Main.SetGameState(EPAMAN_GameState.Idel);
                    param.BetStage = EPAMAN_BetStage.None;
                    param.IsScoreState = false;
                    param.Main.UpdateJackPotBonus();
                    // Runs with the new token, so any later state that cancels the source stops
                    // this delayed start.
                    DelayRunAutoGame(param, param.cancellationTokenSource.Token).Coroutine();
                } 
                else
                {
                    param.Main.Reset();
                    param.Main.isAutoGame = false;
                    param.BetStage = EPAMAN_BetStage.None;
                    param.IsScoreState = false;
                }
            }

            public async ETVoid DelayRunAutoGame(Card_PAMAN_MainFSMComponent param, CancellationToken cancellationToken)
            {
                // After 2000 ms the same check is repeated, because auto play may have been
                // stopped or the AI finished during the wait.
                await TimerComponent.Instance.WaitAsync(2000, cancellationToken);
                if (param.Main.isAutoGame && !param.Main.Ai_Component.IsComplete())
                {
                    param.SetState(param.Auto_State);
                }
                else
                {
                    param.Main.Reset();
                    param.Main.isAutoGame = false;
                    param.BetStage = EPAMAN_BetStage.None;
                    param.IsScoreState = false;
                }
            }
        }
        
        /// <summary>
        /// Handles one manual bet: it moves BetStage one step, sends the bet, opens that stage's
        /// cards and then parks in InBetState.
        /// </summary>
        public class BetState : IState<Card_PAMAN_MainFSMComponent>
        {
            FUIPAMAN_MainComponent main;
            public override void Enter(Card_PAMAN_MainFSMComponent param)
            {
                main = param.Main;
                param.cancellationTokenSource?.Cancel();
                param.cancellationTokenSource = new CancellationTokenSource();
                // At Fourth no further bet is taken, so entering only replaces the token.
                if (param.BetStage != EPAMAN_BetStage.Fourth)
                {
                    param.BetStage += 1;
                    Run(param, param.cancellationTokenSource.Token).Coroutine();
                }
            }

            public async ETVoid Run(Card_PAMAN_MainFSMComponent param, CancellationToken cancellationToken)
            {
               main.YaFenCallBack(param.BetStage);
               main.SetWelComeState(EPAMAN_WelcomState.welcome);
               // The buttons show waitResult until the server reply arrives and the stage's cards
               // are opened, then switch to PlayCard.
               main.SetButtonState(EPAMAN_GameButtonState.waitResult);
               await Card_PAMANHelper.RequestPAMAN_BetAsync();
               // 更新机台转送
               main.UpdateMachineBonus(Card_PAMANHelper.PAMAN_Info.MachineBonus);
               main.SetGameState(EPAMAN_GameState.InGame);
               
               main.OpenCardBySatge(param.BetStage);
               main.SetButtonState(EPAMAN_GameButtonState.PlayCard);
               // InBetState has no entry action, so the screen waits here for the next player
               // action.
               param.SetState(param.InBet_State);
            }
        }
        
        /// <summary>
        /// Resting point between manual bets; the next move comes from a later SetState call.
        /// </summary>
        public class InBetState : IState<Card_PAMAN_MainFSMComponent>
        {
            public override void Enter(Card_PAMAN_MainFSMComponent param)
            {
            }
        }

        public class AutoState : IState<Card_PAMAN_MainFSMComponent>
        {
            FUIPAMAN_MainComponent main;
            public override void Enter(Card_PAMAN_MainFSMComponent param)
            {
                main = param.Main;
                // CanAuto gates the Run loop below.
                main.isAutoGame = true;
                main.CanAuto = true;
                
                param.cancellationTokenSource?.Cancel();
                param.cancellationTokenSource = new CancellationTokenSource();
                
                // If the AI refuses to play, both flags are cleared and the machine returns to
                // idle, which then takes its reset branch.
                if (param.Main.Ai_Component.Play())
                {
                    Run(param).Coroutine();
                    main.UpdateAutoTurnCount();
                }
                else
                {
                    main.isAutoGame = false;
                    main.CanAuto = false;
                    param.SetState(param.Idel_State);
                }
            }

            /// <summary>
            /// Each pass bets one stage through AwaitAutoGame; once the stage count reaches
            /// PAMAN_AI.YaFenTimes it hands over to AllOpenState and clears CanAuto so the loop
            /// ends.
            /// </summary>
            public async ETVoid Run(Card_PAMAN_MainFSMComponent param)
            {
                while (main.CanAuto)
                {
                    if (param.BetStage != EPAMAN_BetStage.Fourth)
                    {
                        if (param.BetStage == EPAMAN_BetStage.None)
                        {
                            // On the first bet only, YaFen above the player's gold is tolerated if
                            // the gold still covers the first configured rate in GetRates;
                            // FindTargetIndex is then called. Below that rate, the broke gift bag
                            // event fires and auto play stops.
                            if ((int)param.BetStage < param.Main.PAMAN_AI.YaFenTimes)
                            {
                                if (main.YaFen > main.SelfGold)
                                {

                                    if (main.SelfGold < (Card_PAMANHelper.GetRates()[0] as PAMAN_YaFenRateConfig).rate)
                                    {
                                        Game.EventSystem.Run("AutoPopupBrokeGiftBag", false);
                                        param.SetState(param.Stop_State);
                                        break;
                                    }
                                    
                                    main.FindTargetIndex();
                                }
                                await AwaitAutoGame(param);
                            }
                            else
                            {
                                // 达到指定押分次数下一步自动开牌
                                param.SetState(param.AllOpen_State);
                                main.CanAuto = false;
                            }
                        }
                        else
                        {
                            // From the second stage on, any YaFen above the player's gold stops
                            // auto play with the gift bag event.
                            if ((int)param.BetStage < param.Main.PAMAN_AI.YaFenTimes)
                            {
                                if (main.YaFen > main.SelfGold)
                                {
                                    Game.EventSystem.Run("AutoPopupBrokeGiftBag", false);
                                    param.SetState(param.Stop_State);
                                    break;
                                }
                                await AwaitAutoGame(param);
                            }
                            else
                            {
                                // 达到指定押分次数下一步自动开牌
                                param.SetState(param.AllOpen_State);
                                main.CanAuto = false;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Performs one auto bet like BetState.Run, but advances BetStage itself and then
            /// suspends until AutoGameTcs is completed.
            /// </summary>
            public async ETTask AwaitAutoGame(Card_PAMAN_MainFSMComponent param)
            {
                param.BetStage += 1;
                main.YaFenCallBack(param.BetStage);
                main.SetButtonState(EPAMAN_GameButtonState.waitResult);
                main.SetWelComeState(EPAMAN_WelcomState.welcome);
                main.SetGameState(EPAMAN_GameState.InGame);
                // Cleared before the awaits, so the Run loop ends after this bet unless CanAuto is
                // set true again while this bet waits.
                main.CanAuto = false;
                
                await Card_PAMANHelper.RequestPAMAN_BetAsync();
               
                // 更新机台转送
                main.UpdateMachineBonus(Card_PAMANHelper.PAMAN_Info.MachineBonus);
               
                // A fresh completion source per bet, created before OpenCardBySatge, so it already
                // exists while this stage's cards are shown.
                param.AutoGameTcs = new ETTaskCompletionSource();
               
                main.OpenCardBySatge(param.BetStage);
                main.SetButtonState(EPAMAN_GameButtonState.PlayCard);
                await param.AutoGameTcs.Task;
            }
        }
        
        /// <summary>
        /// Reached when auto play hits its bet count: it cancels pending waits, asks
        /// Card_PAMANHelper to open the cards and sets the all-open buttons.
        /// </summary>
        public class AllOpenState : IState<Card_PAMAN_MainFSMComponent>
        {
            public override void Enter(Card_PAMAN_MainFSMComponent param)
            {
                param.cancellationTokenSource?.Cancel();
                param.cancellationTokenSource = new CancellationTokenSource();
                Card_PAMANHelper.OpenCard();
                param.Main.SetButtonState(EPAMAN_GameButtonState.AllOpen);
            }
        }
        // 计分状态
       
        public class ScoreState : IState<Card_PAMAN_MainFSMComponent>
        {
            FUIPAMAN_MainComponent main;
            /// <summary>
            /// Unlike most states this does not replace the cancellation source, so its waits use
            /// the token made by open award and stop when a later state cancels it.
            /// </summary>
            public override void Enter(Card_PAMAN_MainFSMComponent param)
            {
                MusicSoundComponent.Instance.StopAndPlaySound("sound_PAMAN_scoreButton");
                main = param.Main;
                // Marks scoring as running, so SetScoreState sends a further press to quick score.
                param.IsScoreState = true;
                // This run plays to the end and then returns to idle unless another state is
                // entered meanwhile; it ends with the screen, whose Dispose cancels the token.
                Run(param).Coroutine();
                // In manual play the take prompt appears 500 ms later; in auto play open award has
                // already shown AutoTake.
                if (!main.isAutoGame)
                {
                    DelayLight(param.cancellationTokenSource.Token).Coroutine();
                }
            }

            public async ETVoid DelayLight(CancellationToken cancellationToken)
            {
                await TimerComponent.Instance.WaitAsync(500, cancellationToken);
                main.SetWelComeState(EPAMAN_WelcomState.Take);
            }
            public async ETVoid Run(Card_PAMAN_MainFSMComponent param)
            {
                //中JP
                if (main.ResultInfo.CardType == 6 && main.ResultInfo.CardTypeBonus > 0)
                {
                    main.SettleBetBonus(main.ResultInfo.CardTypeBonus).Coroutine();
                    MusicSoundComponent.Instance.PlayMusic("bg_PAMAN_ScrollJackPot");
                    await main.SettleSelfGold(main.ResultInfo.CardTypeBonus, 5f);
                }
                else
                {
                    if (main.ResultInfo.MachineBonus > 0)
                    {
                        main.SettleMachineBonus(main.ResultInfo.MachineBonus).Coroutine();
                        MusicSoundComponent.Instance.PlayMusic("bg_PAMAN_ScrollJackPot");
                        await main.SettleSelfGold(main.ResultInfo.MachineBonus, 5f);
                    }

                    if (main.ResultInfo.CardTypeBonus > 0)
                    {
                        main.SettleCardTypeBonus(main.ResultInfo.CardTypeBonus).Coroutine();
                        await main.SettleSelfGold(main.ResultInfo.CardTypeBonus, 5f);
                    }

                    if (main.ResultInfo.BetBonus > 0)
                    {
                        main.SettleBetBonus(main.ResultInfo.BetBonus).Coroutine();
                        await main.SettleSelfGold(main.ResultInfo.BetBonus, 5f);
                    }
                }
                
                // Base gold is counted last, after all bonus counts have finished.
                main.SetCardTypeBonus(true);
                MusicSoundComponent.Instance.StopMusic();
                main.PlayWinScore(main.ResultInfo.CardType);
                main.StopLight(param.Main.ResultInfo.CardType);
                MusicSoundComponent.Instance.StopAndPlaySound("sound_PAMAN_CardType_Score");
                MusicSoundComponent.Instance.PlayMusic("bg_PAMAN_TAKE");
                await main.SettleSelfGold(main.ResultInfo.BaseGold, 5f);
                main.StopWinScore(param.Main.ResultInfo.CardType);
                main.SetButtonState(EPAMAN_GameButtonState.ScoreOver);
                // A state that cancels the shared source during this 2000 ms pause, such as quick
                // score, stops it before the move to idle.
                await TimerComponent.Instance.WaitAsync(2000, param.cancellationTokenSource.Token);
                param.SetState(param.Idel_State);
            }
        }
        
        // 开奖状态
        public class OpenAwardState : IState<Card_PAMAN_MainFSMComponent>
        {
            FUIPAMAN_MainComponent main;
            /// <summary>
            /// Reveals the hidden card after the final stage; a win (CardType above 0) goes through
            /// Run, and a loss goes through Stay back to idle.
            /// </summary>
            public override void Enter(Card_PAMAN_MainFSMComponent param)
            {
                param.cancellationTokenSource?.Cancel();
                param.cancellationTokenSource = new CancellationTokenSource();
                main = param.Main;
                if (main.ResultInfo.CardType > 0)
                {
                    Run(param, param.cancellationTokenSource.Token).Coroutine();
                    
                    // Total payout from all four parts. For example, base 1000, card type 300, bet
                    // 200 and machine 0 give 1500; with CurrentAllYaFen 500 the AI gets multiple
                    // 3.
                    long playerBonus = main.ResultInfo.BaseGold + main.ResultInfo.CardTypeBonus + main.ResultInfo.BetBonus + main.ResultInfo.MachineBonus;
                    
                    // For wins the AI is updated on entry, before any animation; losses update the
                    // AI only at the end of Stay, with the current gold.
                    param.Main.Ai_Component.UpdateGold(param.Main.ResultInfo.FinalGold);
                    main.Ai_Component.UpdateMultiple(playerBonus / main.CurrentAllYaFen);
                }
                else
                {
                    Stay(param,param.cancellationTokenSource.Token).Coroutine();
                }
            }

            /// <summary>
            /// Loss path: flips the hidden card with sounds over 500, 300 and 500 ms steps, plays
            /// the fail sound, waits 2000 ms and returns to idle; a cancelled token stops it at any
            /// of these waits.
            /// </summary>
            public async ETVoid Stay(Card_PAMAN_MainFSMComponent param, CancellationToken cancellation)
            {
                await TimerComponent.Instance.WaitAsync(500, cancellation);
                
                
                main.OpenHideCard().Coroutine();
                main.SetButtonState(EPAMAN_GameButtonState.GameOver);
                
                MusicSoundComponent.Instance.PlaySound("sound_PAMAN_Fanpai");
                await TimerComponent.Instance.WaitAsync(300, cancellation);
                MusicSoundComponent.Instance.PlaySound("sound_PAMAN_Fanpai_4");
               
                await TimerComponent.Instance.WaitAsync(500, cancellation);
                
                MusicSoundComponent.Instance.PlaySound("sound_PAMAN_Fail");
                await TimerComponent.Instance.WaitAsync(2000, cancellation);
                main.Ai_Component.UpdateGold(main.SelfGold);
                param.SetState(param.Idel_State);
            }
            
            /// <summary>
            /// Win path: uses the same flip timing as Stay, then marks the cards and plays a sound
            /// by card type. After a further 1500 ms it shows the win score, the lights and the
            /// bonus.
            /// </summary>
            public async ETVoid Run(Card_PAMAN_MainFSMComponent param, CancellationToken cancellation)
            {
                await TimerComponent.Instance.WaitAsync(500, cancellation);
                
                main.OpenHideCard().Coroutine();
                
                MusicSoundComponent.Instance.PlaySound("sound_PAMAN_Fanpai");
                await TimerComponent.Instance.WaitAsync(300, cancellation);
                MusicSoundComponent.Instance.PlaySound("sound_PAMAN_Fanpai_4");
               
                await TimerComponent.Instance.WaitAsync(500, cancellation);
                
                main.SetCardState();
                
                // Card types above 6 get a different sound from types 1 to 6.
                if (main.ResultInfo.CardType > 6)
                {
                    MusicSoundComponent.Instance.PlaySound("sound_PAMAN_SiMei");
                }
                else
                {
                    MusicSoundComponent.Instance.PlaySound("sound_PAMAN_Gourd");
                }
               
                await TimerComponent.Instance.WaitAsync(1500, cancellation);
            
                main.SetWinScore(param.Main.ResultInfo.CardType, main.ResultInfo.BaseGold);
                if (param.Main.ResultInfo.CardTypeBonus > 0 && main.ResultInfo.CardType != 0)
                {
                    main.StartLight().Coroutine();
                }
                
                // 独立奖池奖励, 中JP时底部框显示的奖池奖励
                if (main.ResultInfo.CardType == 6 && main.ResultInfo.CardTypeBonus > 0)
                {
                    // The jackpot bonus takes precedence over the bet bonus in this shared
                    // display.
                    main.SetBetBonusWin(main.ResultInfo.CardTypeBonus);
                }
                else if (main.ResultInfo.BetBonus > 0)
                {
                    main.SetBetBonusWin(main.ResultInfo.BetBonus);
                }
                
                // Auto play goes straight on to scoring; manual play stops here with the Score
                // buttons until SetScoreState is called.
                if (main.isAutoGame)
                {
                    main.SetWelComeState(EPAMAN_WelcomState.AutoTake);
                    param.SetState(param.Score_State);
                }
                else
                {
                    main.SetWelComeState(EPAMAN_WelcomState.waitTake);
                    main.SetBeginButtonState(EPAMAN_BeginButtonState.Score);
                    main.SetButtonState(EPAMAN_GameButtonState.Score);
                }
            }
        }
        
        /// <summary>
        /// Skips the count: it sets the final gold at once, stops the win score display, and
        /// returns to idle after 2000 ms.
        /// </summary>
        public class QuickScoreState : IState<Card_PAMAN_MainFSMComponent>
        {
            public override void Enter(Card_PAMAN_MainFSMComponent param)
            {
                MusicSoundComponent.Instance.StopAndPlaySound("sound_PAMAN_scoreButton");
                // Cancelling here ends the score state's pending pause and delayed light, so only
                // this state's timer moves on to idle.
                param.cancellationTokenSource?.Cancel();
                param.cancellationTokenSource = new CancellationTokenSource();
                param.Main.SetFinalGold(param.Main.ResultInfo.FinalGold);
                param.Main.StopWinScore(param.Main.ResultInfo.CardType);
                
                param.Main.SetButtonState(EPAMAN_GameButtonState.ScoreOver);
                Run(param, param.cancellationTokenSource.Token).Coroutine();
            }

            public async ETVoid Run(Card_PAMAN_MainFSMComponent param, CancellationToken cancellation)
            {
                await TimerComponent.Instance.WaitAsync(2000, cancellation);
                param.SetState(param.Idel_State);
            }
        }
        
        /// <summary>
        /// Ends auto play and picks the buttons by bet stage: idle buttons before any bet, bet or
        /// score buttons mid-round, and at Fourth score buttons only if the result won. It does not
        /// touch the cancellation source.
        /// </summary>
        public class StopState : IState<Card_PAMAN_MainFSMComponent>
        {
            public override void Enter(Card_PAMAN_MainFSMComponent param)
            {
                param.Main.CanAuto = false;
                param.Main.isAutoGame = false;
                if (param.BetStage != EPAMAN_BetStage.None)
                {
                    
                    if (param.BetStage != EPAMAN_BetStage.Fourth)
                    {
                        // Score buttons appear mid-round only when the AI was running and scoring
                        // had started; every other case gets in-game bet buttons.
                        if (!param.Main.Ai_Component.AiRunning)
                        {
                            param.Main.SetButtonState(EPAMAN_GameButtonState.InGame);
                            param.Main.SetBeginButtonState(EPAMAN_BeginButtonState.Bet);
                        }
                        else
                        {
                            if (param.IsScoreState)
                            {
                                param.Main.SetButtonState(EPAMAN_GameButtonState.Score);
                                param.Main.SetBeginButtonState(EPAMAN_BeginButtonState.Score);
                            }
                            else
                            {
                                param.Main.SetButtonState(EPAMAN_GameButtonState.InGame);
                                param.Main.SetBeginButtonState(EPAMAN_BeginButtonState.Bet);
                            }
                        }
                        param.Main.Ai_Component.StopAi();
                    }
                    else
                    {
                        param.Main.Ai_Component.StopAi();
                        // At the final stage a winning result still has to be taken, so the score
                        // buttons are shown; a loss only re-enables betting.
                        if (param.Main.ResultInfo.CardType > 0)
                        {
                            param.Main.SetButtonState(EPAMAN_GameButtonState.Score);
                            param.Main.SetBeginButtonState(EPAMAN_BeginButtonState.Score);
                        }
                        else
                        {
                            param.Main.SetBeginButtonState(EPAMAN_BeginButtonState.Bet);
                        }
                    }
                }
                else
                {
                    param.Main.Ai_Component.StopAi();
                    param.Main.SetButtonState(EPAMAN_GameButtonState.Idel);
                    param.Main.SetBeginButtonState(EPAMAN_BeginButtonState.Bet);
                }
            }
        }
    }
}
