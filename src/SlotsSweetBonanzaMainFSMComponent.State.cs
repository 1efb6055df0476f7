/*
 * Defines the states of the slot machine's state machine. Each state runs one phase of a spin in
 * Enter and hands off with SetState. A manual spin goes from Idle to Start, and an automatic one
 * from Idle to AutoStart. After the reels stop, ScrollFinish computes the result and picks
 * SettleNormal when a card type won, or SettleMultiple otherwise; SettleMultiple then routes to
 * FreeGameTip, FreeGameScrollFinish or Finish. FreeGameState runs a loop that awaits FreeGameTcs
 * once per free spin. States share data through the owner's fields, such as IsInFreeGame, the
 * free-game counts, Slots_Result and the completion sources.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using DG.Tweening;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
    public partial class SlotsSweetBonanzaMainFSMComponent
    {
        public class IdleState : IState<SlotsSweetBonanzaMainFSMComponent>
        {
            public override void Enter(SlotsSweetBonanzaMainFSMComponent param)
            {
                // Clearing isRunState is what lets OnClickAutoButton in
                // SweetBonanza_AutoGameComponent start an auto game, because it refuses clicks
                // while isRunState is true.
                param.Main.ReadyBegin();
                param.Main.isAutoStart = false;
                param.isRunState = false;
                // The in-game tool can be opened only while Idle; Exit disables it again.
                param.Main.InGameToolComponent.SetIsCanOpen(true);
            }

            public override void Exit(SlotsSweetBonanzaMainFSMComponent param)
            {
                // Leaving Idle marks a run in progress, so auto-game button clicks are refused
                // until Enter clears it again.
                param.isRunState = true;
                param.Main.InGameToolComponent.SetIsCanOpen(false);
            }
        }

        public class GamePlayBackFinishedState : IState<SlotsSweetBonanzaMainFSMComponent>
        {
            public override void Enter(SlotsSweetBonanzaMainFSMComponent param)
            {
                // Clears all free-game bookkeeping, restores the normal view and the Begin
                // control, then lets FinishState end the round.
                param.IsInFreeGame = false;
                param.TotalFreeGameCount = 0;
                param.FreeGameUseNum = 0;
                param.Main.SetNormal();
                Game.Scene.GetComponent<FUISlots_GamePlayBackComponent>().Finished();
                param.Main.SetBeginControl(E_Slots_BeginState.Begin);
                // FinishState sees SlotsGamePlayBackComponent first. While that component is in
                // the scene, it calls Finished and returns without adding gold or going back to
                // Idle.
                param.SetState(param.Finish_State);
            }
        }

        public class StartState: IState<SlotsSweetBonanzaMainFSMComponent>
        {
            public override void Enter(SlotsSweetBonanzaMainFSMComponent param)
            {
                MusicSoundComponent.Instance.PlaySound("sound_sweet_spin", Time.timeScale);
                // ReadyStart is private on the owner but callable here because these states are
                // nested classes.
                param.ReadyStart(param.Main);
            }
        }

        public class AutoStartState: IState<SlotsSweetBonanzaMainFSMComponent>
        {
            private FUISweetBonanzaMainComponent main;
            private SlotsSweetBonanzaMainFSMComponent param;

            public override void Enter(SlotsSweetBonanzaMainFSMComponent param)
            {
                main = param.Main;
                this.param = param;
                // Play() decides whether the auto run continues. When it returns false, the AI is
                // stopped and the machine goes back to Idle without spinning.
                if (main.Ai_Component.Play())
                {
                    // Only the Normal bet state spins. Each lock or low-gold case stops the AI,
                    // raises the broke gift bag event and returns to Idle; LockWithVipAndBind also
                    // raises the bind award view. Any other enum value changes nothing.
                    switch (main.E_Bet_State)
                    {
                        case E_Bet_State.Normal:
                            Run();
                            // Return rather than break because Run has already started the spin
                            // and no state change is wanted.
                            return;
                        case E_Bet_State.LockWithVip:
                            param.Main.Ai_Component.StopAi();
                            Game.EventSystem.Run("AutoPopupBrokeGiftBag", false);
                            param.SetState(param.Idle_State);
                            break;
                        case E_Bet_State.LockWithVipAndBind:
                            param.Main.Ai_Component.StopAi();
                            Game.EventSystem.Run("AutoPopupBrokeGiftBag", false);
                            Game.EventSystem.Run("ShowView_BindAward");
                            param.SetState(param.Idle_State);
                            break;
                        case E_Bet_State.GoldNoEnough:
                            param.Main.Ai_Component.StopAi();
                            // The popup flag is true only when total gold is below
                            // VIPHelper.ReliefLimit.
                            Game.EventSystem.Run("AutoPopupBrokeGiftBag", main.totalGold < VIPHelper.ReliefLimit);
                            param.SetState(param.Idle_State);
                            break;
                    }
                }
                else
                {
                    param.Main.Ai_Component.StopAi();
                    param.SetState(param.Idle_State);
                }
            }

            public void Run()
            {
                // FinishState checks isAutoStart, together with AiRunning, to loop back into
                // AutoStart after the spin settles.
                main.isAutoStart = true;
                MusicSoundComponent.Instance.PlaySound("sound_sweet_auto_spin", Time.timeScale);
                param.ReadyStart(main);
                main.AutoGameBeginCallBack();
            }
        }

        public class ScrollFinishState : IState<SlotsSweetBonanzaMainFSMComponent>
        {
            private FUISweetBonanzaMainComponent Main;
            private SlotsSweetBonanzaMainFSMComponent param;

            public override void Enter(SlotsSweetBonanzaMainFSMComponent param)
            {
                Main = param.Main;
                this.param = param;
                Run().Coroutine();
            }

            private async ETVoid Run()
            {
                // The result is computed from CurrentAllResult and stored on the owner, so both
                // settle states and the later routing read the same Slots_Result.
                param.Slots_Result = SlotsHelperComponent.Instance.Calculate(Main.CurrentAllResult);
                await SlotsHelper.WaitUntilCancel(300);
                Main.OpenStop();
                // The no-win tip appears only for a manual base-game spin whose SlotsInfo.Gold is
                // zero or less and that has at most three scatters.
                if (Main.SlotsInfo.Gold <= 0 && !param.IsInFreeGame && param.Slots_Result.Scatter.Count <= 3 && !Main.isAutoStart)
                {
                    Main.SetTipText(E_Slots_TipState.AutoNoWin);
                }
                // Any winning card type goes to SettleNormal. With none, SettleMultiple handles
                // multiplier cards, scatters and the choice of exit state.
                if (param.Slots_Result.CardType_List.Count >0)
                {
                    Main.SetTipText(E_Slots_TipState.Win);
                    param.SetState(param.SettleNormal_State);
                }
                else
                {
                    param.SetState(param.SettleMultiple_State);
                }
            }
        }

        public class FinishState : IState<SlotsSweetBonanzaMainFSMComponent>
        {
            private SlotsSweetBonanzaMainFSMComponent param;
            
            public override void Enter(SlotsSweetBonanzaMainFSMComponent param)
            {
                // In playback mode, Finished is called and the method returns before gold is added
                // or any next state is set.
                if (Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null)
                {
                    Game.Scene.GetComponent<FUISlots_GamePlayBackComponent>().Finished();
                    return;
                }

                this.param = param;
                // The ScoreWin accumulated during the spin is added to gold once here.
                param.Main.AddGold(param.Main.ScoreWin);
                Run();
            }

            private void Run()
            {
                SlotsHelper.RequestAckAward(param.Main.AwardNoticeId);
                // Multiple is divided by 100 before the comparison. The threshold is 200 when
                // E_CurrentSettle_Type is FreeGame and 100 otherwise. For example, Multiple 15000
                // gives 150, which raises Show_GoodEvaluate only for a non-free settle type.
                if (param.Main.SlotsInfo.Multiple / 100 >= (param.Main.E_CurrentSettle_Type == E_Settle_Type.FreeGame ? 200 : 100))
                {
                    Game.EventSystem.Run("Show_GoodEvaluate");
                }

                // The reconnect flag is spent once the first settled round after a reconnect
                // finishes, so later FreeGameTip entries use the transition view again.
                if (param.Main.isReconnectFreeGame)
                {
                    param.Main.isReconnectFreeGame = false;
                }

                // An auto run that is still active loops straight back to AutoStart and skips the
                // delayed music stop.
                if (param.Main.isAutoStart && param.Main.Ai_Component.AiRunning)
                {
                    param.SetState(param.AutoStart_State);
                    return;
                }

                // A fresh token source is made for each delayed stop, so the next ReadyStart or a
                // big win can cancel it through cancellationToken_Sound.
                param.cancellationToken_Sound = new CancellationTokenSource();
                param.DelayStopSound(param.cancellationToken_Sound.Token).Coroutine();
                param.SetState(param.Idle_State);
            }
        }

        public class SettleNormalState : IState<SlotsSweetBonanzaMainFSMComponent>
        {
            private SlotsSweetBonanzaMainFSMComponent param;
            private FUISweetBonanzaMainComponent Main;

            public override void Enter(SlotsSweetBonanzaMainFSMComponent param)
            {
                this.param = param;
                Main = param.Main;
                Run().Coroutine();
            }

            private async ETVoid Run()
            {
                // EndIndex is recomputed from the winning positions before the win animation
                // starts.
                Main.EndIndex = SlotsHelperComponent.Instance.GetEndIndex(param.Slots_Result.resultIndex_Dic);
                Main.SlotsScrollComponent.PlayWin(param.Slots_Result.resultIndex_Dic);
                // PlayWin and RefreshResult run at once, so the score tween and the updated result
                // lists start before the 800 ms wait.
                PlayWin();
                RefreshResult();
                await SlotsHelper.WaitUntilCancel(800);
                Main.WinComponent.PlayWinKaung(param.Slots_Result.resultIndex_Dic);
                Main.WinComponent.PlayWinGold(param.Slots_Result.result_Dic, param.Slots_Result.result_WinRate_Dic,
                    Main.YaFen);
                MusicSoundComponent.Instance.PlayCanStopSound("sound_sweet_item_win", 1f);
                await SlotsHelper.WaitUntilCancel(600);
                MusicSoundComponent.Instance.PlayCanStopSound("sound_sweet_win_drop", 1f);
                // Drop and then Fill replace the winning symbols. This state sets no next state
                // itself.
                Main.SlotsScrollComponent.Drop();
                Main.SlotsScrollComponent.Fill();
            }

            private void PlayWin()
            {
                long _totalRate = 0;
                //计算总倍率
                foreach (var VARIABLE in param.Slots_Result.result_WinRate_Dic)
                {
                    // Each win rate is scaled by the bet YaFen and divided by 100, with integer
                    // division per entry. For example, rates 150 and 75 at YaFen 200 give 300 +
                    // 150 = 450.
                    _totalRate += VARIABLE.Value * Main.YaFen / 100;
                }

                // CurrentWinGold collects the normal wins of this spin, so SettleMultipleState
                // later tweens only SlotsInfo.Gold minus CurrentWinGold.
                Main.CurrentWinGold += _totalRate;
                
                if (param.IsInFreeGame)
                {
                    // Only free games show each cascade's win in the top info bar.
                    Main.TopInfoComponent.PlayWin(_totalRate);
                }
                AddGold(_totalRate);
            }

            private void AddGold(long winGold)
            {
                if (!param.IsInFreeGame)
                {
                    MusicSoundComponent.Instance.PlaySound("sound_sweet_normal_addScore", Time.timeScale);
                }
                else
                {
                    MusicSoundComponent.Instance.PlaySound("sound_sweet_free_addScore", Time.timeScale);
                }

                var score = Main.ScoreWin;
                var final = Main.ScoreWin + winGold;
                // The tween starts from a local copy of ScoreWin and writes each step back through
                // the setter. onComplete sets the exact final value, since intermediate steps are
                // truncated by the cast to long.
                DOTween.To(() => score, value => Main.ScoreWin = (long) value, final, 0.6f).SetEase(Ease.Linear)
                    .onComplete = () => { Main.ScoreWin = (long) final; };
            }

            private void RefreshResult()
            {
                // The order matters: AllResult is updated with the winning positions first, then
                // CurrentResult is rebuilt from it, then CurrentAllResult from that, which
                // ScrollFinishState reads when it computes a result.
                Main.AllResult = SlotsHelperComponent.Instance.GetAllResult(Main.AllResult, param.Slots_Result.resultIndex_Dic);
                Main.CurrentResult = SlotsHelperComponent.Instance.GetCurrentList(Main.AllResult);
                Main.CurrentAllResult = SlotsHelperComponent.Instance.GetCurrentAllResult(Main.CurrentResult);
            }
        }

        public class SettleMultipleState : IState<SlotsSweetBonanzaMainFSMComponent>
        {
            private SlotsSweetBonanzaMainFSMComponent param;
            private FUISweetBonanzaMainComponent Main;

            public override void Enter(SlotsSweetBonanzaMainFSMComponent param)
            {
                this.param = param;
                Main = param.Main;
                Run().Coroutine();
            }
            
            private async ETVoid Run()
            {
                // SlotsInfo.Multiple / 100 gives the whole multiple; at 15 or more the big-win
                // path runs. The multiplier branch below runs only when there are multiplier cards
                // and the gold left after subtracting ScatterRate × YaFen is above zero.
                var Multiple = param.Main.SlotsInfo.Multiple / 100;
                //转回倍率卡
                if (param.Slots_Result.Multiple.Count > 0  && (Main.SlotsInfo.Gold - param.Slots_Result.ScatterRate*Main.YaFen) > 0)
                {
                    // Cards fly 700 ms apart. FlyRate is not awaited, so the animations overlap,
                    // and only the first call (i == 0) resets the rate shown in the top bar.
                    for (int i = 0; i < param.Slots_Result.Multiple.Count; i++)
                    {
                        FlyRate(param.Slots_Result.Multiple[i], i== 0).Coroutine();
                        await SlotsHelper.WaitUntilCancel(700);
                    }
                    // Each FlyRate takes 1500 ms in all, and the last one starts 700 ms before
                    // this wait, so it ends before PlayRateOver.
                    await SlotsHelper.WaitUntilCancel(1300);
                    Main.TopInfoComponent.PlayRateOver();
                    await SlotsHelper.WaitUntilCancel(500);
                    //如果有转回
                    if (param.Slots_Result.Scatter.Count > 3 || (param.IsInFreeGame && param.Slots_Result.Scatter.Count>2))
                    {
                        // The scatter win shows for four or more scatters, or for three or more
                        // during free games.
                        MusicSoundComponent.Instance.PlayCanStopSound("sound_sweet_scatterWin", 1f);	
                        Main.SlotsScrollComponent.PlayScatterWin(param.Slots_Result.Scatter);
                        await SlotsHelper.WaitUntilCancel(1500);
                    }   
                    if (Multiple >= 15)
                    {
                        //播放大赢
                        param.cancellationToken_Sound?.Cancel();
                        param.E_Sound_State = E_SweetBonanza_Sound.None;
                        MusicSoundComponent.Instance.StopGameMusic();
                        Game.Scene.GetComponent<FUISweetBonanza_BigWinComponent>()?.SetData(Main.SlotsInfo.Gold, Multiple);
                        param.BigWinTcs = new ETTaskCompletionSource();
                        // The big-win type is Multiple / 15, capped at 4. For example, 40 gives 2,
                        // and 90 gives 6, which is capped to 4. Only the gold beyond
                        // CurrentWinGold is counted up, over type × 10 seconds.
                        param.AddGoldForBigWin(Main.SlotsInfo.Gold - Main.CurrentWinGold, (E_BigWinType) (Multiple / 15 > 4 ? 4 : Multiple / 15));
                        await param.BigWinTcs.Task;
                        //播放免费背景音乐
                        MusicSoundComponent.Instance.PlayMusic("bg_sweet_freeGame");
                    }
                    else
                    {
                        // AddGold completes AddScoreTcs in its tween's onComplete, so this await
                        // resumes after about 0.6 s.
                        param.AddScoreTcs = new ETTaskCompletionSource();
                        param.AddGold(Main.SlotsInfo.Gold - Main.CurrentWinGold);
                        await param.AddScoreTcs.Task;
                    }
                }
                else
                {
                    //如果有转回
                    if (param.Slots_Result.Scatter.Count > 3 )
                    {
                        //停止背景音乐
                        param.cancellationToken_Sound?.Cancel();
                        // Here four or more scatters stop the music and pay ScatterRate × YaFen
                        // through AddScoreForScatter. This branch tweens no multiplier gold.
                        param.E_Sound_State = E_SweetBonanza_Sound.None;
                        MusicSoundComponent.Instance.StopGameMusic();
                        MusicSoundComponent.Instance.PlayCanStopSound("sound_sweet_scatterWin", 1f);	
                        Main.SlotsScrollComponent.PlayScatterWin(param.Slots_Result.Scatter);
                        Main.SetTipText(E_Slots_TipState.Win);
                        AddScoreForScatter(param.Slots_Result.ScatterRate);
                        await SlotsHelper.WaitUntilCancel(1500);
                    }

                    // This big win tweens no gold. It only fills the big-win view, waits for
                    // BigWinTcs, and then resumes the main or free music by mode.
                    if (Multiple >= 15)
                    {
                        //播放大赢
                        param.cancellationToken_Sound?.Cancel();
                        param.E_Sound_State = E_SweetBonanza_Sound.None;
                        MusicSoundComponent.Instance.StopGameMusic();
                        Game.Scene.GetComponent<FUISweetBonanza_BigWinComponent>()?.SetData(Main.SlotsInfo.Gold, Multiple);
                        param.BigWinTcs = new ETTaskCompletionSource();
                        await param.BigWinTcs.Task;
                        //播放背景音乐
                        if (!param.IsInFreeGame)
                            MusicSoundComponent.Instance.PlayMusic("bg_sweet_mainGame");
                        else
                            MusicSoundComponent.Instance.PlayMusic("bg_sweet_freeGame");
                    }

                    
                    // A free game with exactly three scatters shows the scatter win but pays
                    // nothing here.
                    if (param.IsInFreeGame && param.Slots_Result.Scatter.Count ==3)
                    {
                        //停止背景音乐
                        param.cancellationToken_Sound?.Cancel();
                        param.E_Sound_State = E_SweetBonanza_Sound.None;
                        MusicSoundComponent.Instance.StopGameMusic();    
                        MusicSoundComponent.Instance.PlayCanStopSound("sound_sweet_scatterWin", 1f);	
                        Main.SlotsScrollComponent.PlayScatterWin(param.Slots_Result.Scatter);
                        await SlotsHelper.WaitUntilCancel(1500);
                    }
                }

                //免费
                if (param.Slots_Result.Scatter.Count > 3 || (param.IsInFreeGame && param.Slots_Result.Scatter.Count>2))
                {
                    // This uses the same scatter rule as above to go to FreeGameTip. Otherwise
                    // free spins report back through FreeGameScrollFinish, and base spins end in
                    // Finish.
                    param.SetState(param.FreeGameTip_State);
                    return;
                }   

                if (param.IsInFreeGame)
                {
                    param.SetState(param.FreeGameScrollFinish_State);
                    return;
                }
                
                param.SetState(param.Finish_State);
            }
            
            private async ETVoid FlyRate(Slots_CardMultiple multipleInfo, bool isFirst = false)
            {
                // Timeline per card: the explosion plays; after 800 ms the card flies from its
                // reel position to the top bar; after 100 ms more the first card resets the rate;
                // after 600 ms more the card's rate is added.
                Main.SlotsScrollComponent.PlayFlyRate(multipleInfo.Index);
                MusicSoundComponent.Instance.PlayCanStopSound("sound_sweet_boom", 1f);
                await SlotsHelper.WaitUntilCancel(800);
                Main.TopInfoComponent.FlyRate(Main.SlotsScrollComponent.FlyRate(multipleInfo.Index), multipleInfo.Rate, isFirst);
                await SlotsHelper.WaitUntilCancel(100);
                if (isFirst)
                {
                    Main.TopInfoComponent.InitRate();
                }
                await SlotsHelper.WaitUntilCancel(600);
                Main.TopInfoComponent.AddRate(multipleInfo.Rate);
            }

            private void AddScoreForScatter(long rate)
            {
                if (!param.IsInFreeGame)
                {
                    MusicSoundComponent.Instance.PlaySound("sound_sweet_normal_addScore", Time.timeScale);
                }
                else
                {
                    MusicSoundComponent.Instance.PlaySound("sound_sweet_free_addScore", Time.timeScale);
                }
                var score = param.Main.ScoreWin;
                // The scatter payout is YaFen × rate. For example, YaFen 100 with rate 3 adds 300
                // to ScoreWin over 0.6 s.
                var final = score + Main.YaFen * rate;
                DOTween.To(() => score, value => param.Main.ScoreWin = (long) value, final, 0.6f).SetEase(Ease.Linear)
                    .onComplete = () => { param.Main.ScoreWin = (long) final; };
            }
        }

        public class FreeGameTipState : IState<SlotsSweetBonanzaMainFSMComponent>
        {
            private FUISweetBonanzaMainComponent Main;
            
            public override void Enter(SlotsSweetBonanzaMainFSMComponent param)
            {
                Main = param.Main;
                // During free games a retrigger adds 5 spins and shows the add-again view.
                // FreeGameState's loop reads the larger total at its next check.
                if (param.IsInFreeGame)
                {
                    param.TotalFreeGameCount += 5;
                    Game.Scene.GetComponent<FUISweetBonanza_FreeGameAddAgainComponent>().ShowView();
                    return;
                }

                // A reconnected free game skips the transition view and enters free mode directly.
                if (Main.isReconnectFreeGame)
                {
                    Main.SetFree();
                    Main.EnterFree();
                }
                else
                {
                    Game.Scene.GetComponent<FUISweetBonanzaTransitionComponent>().Show();
                }
            }
        }

        public class FreeGameState : IState<SlotsSweetBonanzaMainFSMComponent>
        {
            private SlotsSweetBonanzaMainFSMComponent param;
            private FUISweetBonanzaMainComponent main;

            /// <summary>
            /// UsedNum is a copy of FreeGameUseNum taken at entry. The loop starts from it, so a
            /// resumed free game continues at the used count.
            /// </summary>
            private int UsedNum;


            public override void Enter(SlotsSweetBonanzaMainFSMComponent param)
            {
                this.param = param;
                main = param.Main;
                // Entering while a free game is already running only refreshes the remaining/total
                // counter and completes FreeGameTcs, so the existing loop advances. No second loop
                // is started.
                if (param.IsInFreeGame)
                {
                    UsedNum = param.FreeGameUseNum;
                    param.Main.Main.Slots_BottomMenu.FreeGame.add.Play();
                    param.Main.Main.Slots_BottomMenu.FreeGame.self.text = $"{param.TotalFreeGameCount - param.FreeGameUseNum}/{param.TotalFreeGameCount}";
                    param.FreeGameTcs.TrySetResult();
                    return;
                }

                // IsInFreeGame is set before the loop so the settle states take their free-game
                // paths.
                param.IsInFreeGame = true;
                Run().Coroutine();
            }

            private async ETVoid Run()
            {
                param.Main.Main.Slots_BottomMenu.FreeGame.self.text = $"{param.TotalFreeGameCount - param.FreeGameUseNum}/{param.TotalFreeGameCount}";
                main.SetBeginControl(E_Slots_BeginState.FreeGame);
                UsedNum = param.FreeGameUseNum;
                // The bound is re-read every pass, so spins added by FreeGameTipState extend the
                // loop. For example, 0 used of 10 runs ten passes, and a retrigger during them
                // raises the total to 15 and adds five more.
                for (int i = UsedNum; i < param.TotalFreeGameCount ; i++)
                {
                    main.EndIndex = 5;
                    main.SlotsScrollComponent.InitToken();
                    MusicSoundComponent.Instance.PlaySound("sound_sweet_auto_spin", 1f);
                    main.TopInfoComponent.PlayNormal();
                    main.CurrentWinGold = 0;
                    main.SlotsScrollComponent.Remove().Coroutine();
                    // The free-spin request is not awaited. The pass then blocks on FreeGameTcs
                    // until FreeGameScrollFinishState or a re-entry completes it.
                    Slots_SweetBonanza_Helper.RequestFreeGameInfo().Coroutine();
                    param.FreeGameUseNum++;
                    param.Main.Main.Slots_BottomMenu.FreeGame.add.Play();
                    // The counter is advanced before the spin resolves, so with 10 spins the first
                    // pass already shows 9/10.
                    param.Main.Main.Slots_BottomMenu.FreeGame.self.text = $"{param.TotalFreeGameCount - param.FreeGameUseNum}/{param.TotalFreeGameCount}";
                    // A new source is made on each pass so that a result set on an earlier source
                    // cannot release this wait.
                    param.FreeGameTcs = new ETTaskCompletionSource();
                    await param.FreeGameTcs.Task;
                }
                await SlotsHelper.WaitUntilCancel(300);
                // After the last spin, the win view receives the total ScoreWin and the number of
                // spins used.
                Game.Scene.GetComponent<FUISweetBonanza_FreeGameWinComponent>().ShowView(main.ScoreWin, param.FreeGameUseNum);
                main.TopInfoComponent.PlayNormal();
            }
        }

        public class FreeGameScrollFinishState : IState<SlotsSweetBonanzaMainFSMComponent>
        {
            public override void Enter(SlotsSweetBonanzaMainFSMComponent param)
            {
                // Completing FreeGameTcs lets FreeGameState's loop start the next free spin or
                // leave the loop.
                param.FreeGameTcs.TrySetResult();
            }
        }

        public class FreeGameFinishState : IState<SlotsSweetBonanzaMainFSMComponent>
        {
            public override void Enter(SlotsSweetBonanzaMainFSMComponent param)
            {
                // The free-game counters are cleared only after the Free_Normal transition
                // finishes. Finish then runs, with the Auto control restored first if an auto run
                // is still active.
                param.Main.Main.Free_Normal.Play(() => 
                {
                    param.IsInFreeGame = false;
                    param.TotalFreeGameCount = 0;
                    param.FreeGameUseNum = 0;
                    if (param.Main.isAutoStart && param.Main.Ai_Component.AiRunning)
                    {
                        param.Main.SetBeginControl(E_Slots_BeginState.Auto);
                    }

                    param.SetState(param.Finish_State);
                });
            }
        }
    }
}
