/*
 * Runs the free-game session as a loop of spins, each blocked on FreeGameTcs until
 * FreeGameScrollFinishState or a re-entry of this state completes it. On first entry it switches
 * the scene into free-game mode and starts the loop coroutine. A later entry while IsInFreeGame is
 * true only adds the spins for the current LongType and releases the pending wait. The loop bound
 * reads TotalFreeGameCount on every pass, so spins added mid-session extend the running loop. When
 * the count runs out, the free-game win popup gets ScoreWin and the total.
 */
using System;
using System.Threading;
using ETModel;

namespace ETHotfix
{
    public partial class SlotsWL_2MianFSMComponent
    {
        public class FreeGameState : IState<SlotsWL_2MianFSMComponent>
        {
            private SlotsWL_2MianFSMComponent param;

            private FUIWL_2MainComponent main;
            
            private int UsedNum;

            public override void Enter(SlotsWL_2MianFSMComponent param)
            {
                this.param = param;
                //第二次免费游戏 不需要再触发动画以及旋转
                if (param.IsInFreeGame)
                {
                    // Retrigger example: with 10 total and 4 used, adding 5 makes the label read
                    // 11/15, and the loop keeps going until 15 spins are used. main is assigned
                    // only on first entry, so this branch needs one to have happened.
                    param.TotalFreeGameCount += SlotsWL_2Helper.GetFreeGameTimes()[(int)main.LongType];
                    
                    UsedNum = param.FreeGameUseNum;
                    param.Main.FuiWLMain.Slots_BottomMenu.FreeGame.add.Play();
                    param.Main.FuiWLMain.Slots_BottomMenu.FreeGame.self.text =
                        $"{param.TotalFreeGameCount-param.FreeGameUseNum}/{param.TotalFreeGameCount}";
                    //距离上次免费游戏完成就设置
                    param.FreeGameTcs.TrySetResult();
                }
                else
                {
                    param.Main.EnterFreeGame();
                    main = param.Main;
                    param.IsInFreeGame = true;
                    param.Main.FuiWLMain.Bg.selectedIndex = 1;
                    param.Main.FuiWLMain.LongIcon.icon = $"ui://Slots_WL_2@WL_2Game/ball_Long_{(int)main.LongType}";
                    param.cancellationTokenSource=new CancellationTokenSource();
                    Run(param.cancellationTokenSource.Token).Coroutine();
                    MusicSoundComponent.Instance.PlayMusic("bg_wl_2begin_freeGame");
                }
            }

            public async ETVoid Run(CancellationToken cancellationToken)
            {
                main.FuiWLMain.Slots_BottomMenu.FreeGame.self.text =
                    $"{param.TotalFreeGameCount-param.FreeGameUseNum}/{param.TotalFreeGameCount}";
                
                main.SetBeginControl(E_Slots_BeginState.FreeGame);
                
                main.SetFreeGameSymbol();

                // A reconnected free game skips the 1 s intro pause.
                if (!param.Main.IsReconnectFreeGame)
                {
                    await SlotsHelper.Wait(1000,cancellationToken);
                }

                // Starting at FreeGameUseNum rather than 0 means spins already counted are not
                // replayed.
                UsedNum = param.FreeGameUseNum;
                //开始免费游戏
                for (var i = UsedNum; i < param.TotalFreeGameCount; i++)
                {
                    // Each spin first cancels and stops the previous spin's win animations and
                    // sounds. It then starts the reels and requests the spin result without
                    // awaiting it.
                    param.cancellationTokenSource_win?.Cancel();
                    main.SlotsScrollComponent.StopAllMovie();
                    MusicSoundComponent.Instance.StopSound();
                    main.SlotsScrollComponent.FreeGameStart();

                    SlotsWL_2Helper.RequestFreeGameInfo().Coroutine();
                    param.FreeGameUseNum++;
                    param.Main.FuiWLMain.Slots_BottomMenu.FreeGame.add.Play();
                    main.FuiWLMain.Slots_BottomMenu.FreeGame.self.text =
                        $"{param.TotalFreeGameCount-param.FreeGameUseNum}/{param.TotalFreeGameCount}";
                    // A fresh source for every spin. This loop does not zero ScoreWin as
                    // ReadyStart does, so the popup below gets the win added across the spins.
                    param.FreeGameTcs=new ETTaskCompletionSource();
                    await param.FreeGameTcs.Task;
                }
                
                await SlotsHelper.Wait(1000,cancellationToken);

                //播放免费游戏结算弹窗
                Game.Scene.GetComponent<FUIWL_2FreeGameWinComponent>()?.SetData(main.ScoreWin, param.TotalFreeGameCount);
                param.Main.FuiWLMain.Bg.selectedIndex = 0;
            }
        }
    }
}
