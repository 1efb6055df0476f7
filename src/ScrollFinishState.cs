/*
 * Resolves a finished spin from SlotsWLResult and SlotsInfo and picks the next state. After a 300
 * ms pause it computes the win multiple, plays the jackpot burst and shows the tip. Small wins are
 * credited at once, while big wins (5x the bet or more) wait on BigWinTcs, which the
 * WL_2BigWinFinish event completes. Win animations run on their own token, so ReadyStart and the
 * free-game loop can cancel them. Routing checks the jackpot first, then three or more TongQian
 * for free games, then the plain finish or the free-spin finish.
 */
using System;
using System.Threading;
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// 转动完成状态
    /// </summary>
    public partial class SlotsWL_2MianFSMComponent
    {
        public class ScrollFinishState : IState<SlotsWL_2MianFSMComponent>
        {
            private FUIWL_2MainComponent main;

            private SlotsWL_2MianFSMComponent param;
            public override void Enter(SlotsWL_2MianFSMComponent param)
            {
                main = param.Main;
                this.param = param;
                param.cancellationTokenSource=new CancellationTokenSource();
                // This is the source that ReadyStart and FreeGameState cancel before the next
                // spin, stopping the win animations started below.
                param.cancellationTokenSource_win = new CancellationTokenSource();
                Run(param.cancellationTokenSource.Token, param.cancellationTokenSource_win.Token).Coroutine();
            }

            public async ETVoid Run(CancellationToken cancellationToken, CancellationToken cancellationToken_win)
            {
                SlotsWL_2Result result = param.SlotsWLResult;
                //播放中奖效果
                await SlotsHelper.Wait(300,cancellationToken);

                // The win as a whole multiple of the bet. Example: Gold 1500 with YaFen 300 gives
                // 5, the big-win path; Gold 1200 gives 4, a small win.
                int multiple = Convert.ToInt32(main.SlotsInfo.Gold / main.YaFen);
                
                if (!param.IsInFreeGame)
                {
                    main.OpenStop();
                }
                
                if (main.SlotsInfo.JPType>0)
                {
                    // The burst count is the HongBao count capped at 5, so 7 red packets play 5.
                    main.PlayJpBoom(result.HongBao.Count>5?5:result.HongBao.Count);
                }
                
                main.WL_2JpMain.HideAll();
                main.SlotsScrollComponent.SetHongBaoShow();

                // Outside free games, a losing spin without three TongQian shows the no-win tip,
                // but only when not auto playing.
                if (main.SlotsInfo.Gold<=0&&!param.IsInFreeGame)
                {
                    if (result.TongQian.Count<3)
                    {
                        if (!main.isAutoStart)
                        {
                            main.SetTipText(E_Slots_TipState.AutoNoWin);
                        }
                    }
                }

                if (main.SlotsInfo.Gold>0)
                {
                    //小奖直接加分 大于等于5倍即触发大奖
                    if (multiple<5)
                    {
                        MusicSoundComponent.Instance.PlaySound("sound_wl_2smallAward",1);
                        main.SetTipText(E_Slots_TipState.Win);
                        
                        //jp中奖特殊处理
                        if (main.SlotsInfo.JPType<=0)
                        {
                            // Jackpot spins leave this gold to JPGameFinishState. The count is not
                            // awaited, so it runs alongside the win animations below.
                            AddGold(main.SlotsInfo.Gold, cancellationToken).Coroutine();
                        }
                    }
                    else
                    {
                        //jp中奖特殊处理
                        if (main.SlotsInfo.JPType <= 0)
                        {
                            Game.Scene.GetComponent<FUISlots_WinComponent>()
                                ?.SetData(main.SlotsInfo.Gold, multiple, "Slots_WL_2_Game");
                            // The big-win wait below uses the same multiple and JPType test, so it
                            // awaits the source created here.
                            param.BigWinTcs = new ETTaskCompletionSource();
                        }
                    }
                }
                
                //播放中奖动画
                if (result.result.Count>0)
                {
                    main.SlotsScrollComponent.isStopMovie = false;
                    // All winning cells play once and are awaited. The per-line loop then starts
                    // without being awaited, so routing goes on; both take cancellationToken_win.
                    await main.SlotsScrollComponent.PlayAllWinAsync(result.allResult,cancellationToken_win);
                    main.SlotsScrollComponent.PlayWinAsync(result.result,cancellationToken_win).Coroutine();
                }

                //大奖特殊处理
                if (multiple>=5&&main.SlotsInfo.JPType<=0)
                {
                    // Holds until WL_2BigWinFinish completes BigWinTcs. In a free game the win is
                    // counted up into ScoreWin; in the base game it is added at once.
                    await param.BigWinTcs.Task;
                    main.SetTipText(E_Slots_TipState.Win);
                    
                    //播放大奖动画
                    if (param.IsInFreeGame)
                    {
                        MusicSoundComponent.Instance.PlayMusic("bg_wl_2begin_freeGame");
                        await AddGold(main.SlotsInfo.Gold,cancellationToken);
                    }
                    else
                    {
                        MusicSoundComponent.Instance.PlayMusic("bg_wl_2main");
                        main.ScoreWin += main.SlotsInfo.Gold;
                    }

                    await SlotsHelper.Wait(1000,cancellationToken);
                }
                
                //jp中奖特殊处理
                if (main.SlotsInfo.JPType>0)
                {
                    // The panel gets the jackpot type and HongBao indices; JPGameState then plays
                    // the win on those indices.
                    main.WL_2JpMain.SetResult(main.SlotsInfo.JPType, result.HongBao);
                    await SlotsHelper.Wait(500,cancellationToken);
                    param.SetState(param.JPGame_State);
                }
                else
                {
                    // Three or more TongQian trigger free games. From the base game, the FSM goes
                    // after 2 s to the spin-count selection with its music; inside a free game, it
                    // goes to the tip that adds spins.
                    if (result.TongQian.Count>2)
                    {
                        MusicSoundComponent.Instance.PlaySound("sound_wl_2threeGold",1);
                        //触发免费游戏
                        if (!param.IsInFreeGame)
                        {
                            await SlotsHelper.Wait(2000,cancellationToken);
                            param.SetState(param.FreeGameTimesSelect_State);
                            MusicSoundComponent.Instance.PlayMusic("bg_wl_2freeGame_select");
                        }
                        else
                        {
                            param.SetState(param.FreeGameTip_State);
                        }
                        main.SetTipText(E_Slots_TipState.Win);
                    }
                    else
                    {
                        if (param.IsInFreeGame)
                        {
                            main.SetTipText(E_Slots_TipState.Win);
							// Releases the free-game loop for its next spin.
							param.SetState(param.FreeGameScrollFinish_State);
                        }
                        else
                        {
                            // Base game with no bonus: Finish_State credits ScoreWin.
                            param.SetState(param.Finish_State);
                        }
                    }
                }
            }

            /// <summary>
            /// Same counting as JPGameFinishState.AddGold: a 1 s linear tween on ScoreWin, the
            /// exact target set on completion, then a fixed 1000 ms wait.
            /// </summary>
            private async ETTask AddGold(long winGold,CancellationToken cancellationToken)
            {
                double currentValue = main.ScoreWin;
                double tarValue = currentValue + winGold;
                MusicSoundComponent.Instance.PlaySound("sound_Slots_addGold",1);
                var tweener = DOTween.To(() => currentValue, value => { main.ScoreWin = (long) value; }, tarValue, 1f).SetEase(Ease.Linear);
                tweener.timeScale = SlotsHelper.SlotsTimeScale;
                long finalValue = main.ScoreWin+ winGold;
                tweener.onComplete = () =>
                {
                    main.ScoreWin = finalValue;
                };
                
                await SlotsHelper.Wait(1000,cancellationToken);
                MusicSoundComponent.Instance.PlaySound("sound_Slots_addGold_over",1);
            }
        }
    }
}
