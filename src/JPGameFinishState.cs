/*
 * Finishes a jackpot round. It shows the jackpot win popup and waits for the WL_2JpWinFinsh event
 * to complete JpWinTcs. It then restores the matching music, clears the jackpot panel and counts
 * SlotsInfo.Gold into ScoreWin. Routing then matches ScrollFinishState for non-jackpot spins:
 * three or more TongQian go to the free-game tip or selection. Otherwise it goes to
 * FreeGameScrollFinish_State inside free games, or Finish_State outside them.
 */
using System;
using System.Threading;
using DG.Tweening;
using ETModel;

namespace ETHotfix
{
    public partial class SlotsWL_2MianFSMComponent
    {
        public class JPGameFinishState : IState<SlotsWL_2MianFSMComponent>
        {
            private SlotsWL_2MianFSMComponent param;

            public override void Enter(SlotsWL_2MianFSMComponent param)
            {
                this.param = param;

                Game.Scene.GetComponent<FUIWL_2JpWinComponent>()
                    .SetData(param.Main.SlotsInfo.RedPacketGold, param.Main.SlotsInfo.JPType);
                
                param.cancellationTokenSource=new CancellationTokenSource();
                Run(param.cancellationTokenSource.Token).Coroutine();
            }

            public async ETVoid Run(CancellationToken cancellation)
            {
                // Created before the first await, so the source exists as soon as Enter returns.
                param.JpWinTcs=new ETTaskCompletionSource();
                await param.JpWinTcs.Task;

                if (param.IsInFreeGame)
                {
                    MusicSoundComponent.Instance.PlayMusic("bg_wl_2begin_freeGame");
                }
                else
                {
                    MusicSoundComponent.Instance.PlayMusic("bg_wl_2main");
                }

                param.Main.WL_2JpMain.HideAll();
                param.Main.SlotsScrollComponent.SetHongBaoShow();
                // ScrollFinishState skips crediting SlotsInfo.Gold on jackpot spins, so this is
                // where that gold reaches ScoreWin.
                await AddGold(param.Main.SlotsInfo.Gold,cancellation);
                await SlotsHelper.Wait(1000,cancellation);
                if (param.SlotsWLResult.TongQian.Count>2)
                {
                    if (param.IsInFreeGame)
                    {
                        param.SetState(param.FreeGameTip_State);
                    }
                    else
                    {
                        param.SetState(param.FreeGameTimesSelect_State);
                    }
                }
                else
                {
                    if (param.IsInFreeGame)
                    {
                        param.SetState(param.FreeGameScrollFinish_State);
                    }
                    else
                    {
                        param.SetState(param.Finish_State);
                    }
                }
            }
            
            /// <summary>
            /// Tweens ScoreWin linearly from its value to value plus winGold over 1 s, scaled by
            /// SlotsTimeScale. The setter truncates to long, so onComplete writes the exact total
            /// captured at the start. Example: ScoreWin 200 with winGold 350 ends at 550. The
            /// method waits a fixed 1000 ms, not for the tween, before the closing sound.
            /// </summary>
            private async ETTask AddGold(long winGold,CancellationToken cancellationToken)
            {
                double currentValue = param.Main.ScoreWin;
                double tarValue = currentValue + winGold;
                MusicSoundComponent.Instance.PlaySound("sound_Slots_addGold",1);
                
                var tweener = DOTween.To(() => currentValue, value => { param.Main.ScoreWin = (long) value; }, tarValue, 1f).SetEase(Ease.Linear);
                tweener.timeScale = SlotsHelper.SlotsTimeScale;
                long finalValue = param.Main.ScoreWin+ winGold;
                tweener.onComplete = () =>
                {
                    param.Main.ScoreWin = finalValue;
                };
                
                await SlotsHelper.Wait(1000,cancellationToken);
                MusicSoundComponent.Instance.PlaySound("sound_Slots_addGold_over",1);
            }
            
        }
    }
}
