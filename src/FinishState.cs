/*
 * Closes one spin round. The accumulated ScoreWin is credited to the player's gold, the award
 * notice is acknowledged, and a coroutine picks the next state. If the main component's
 * isAutoStart flag and the AI are both on, it waits 200 ms on a fresh token and enters
 * AutoStart_State. Otherwise it returns to Idle_State.
 */
using System;
using System.Threading;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// 一轮旋转结束状态
    /// </summary>
    public partial class SlotsWL_2MianFSMComponent
    {
        public class FinishState : IState<SlotsWL_2MianFSMComponent>
        {
            private SlotsWL_2MianFSMComponent param;

            public override void Enter(SlotsWL_2MianFSMComponent param)
            {
                this.param = param;
                param.Main.AddGold(param.Main.ScoreWin);
                param.cancellationTokenSource=new CancellationTokenSource();
                Run(param.cancellationTokenSource.Token).Coroutine();
            }

            public async ETVoid Run(CancellationToken cancellationToken)
            {
                SlotsHelper.RequestAckAward(param.Main.AwardNoticId);
                
                if (param.Main.IsReconnectFreeGame)
                {
                    // A reconnected free game ends here, so the flag is cleared and ResetYaFen
                    // runs once.
                    param.Main.IsReconnectFreeGame = false;
                    param.Main.ResetYaFen();
                }
                
                if (param.Main.isAutoStart&&param.Main.Ai_Component.AiRunning)
                {
                    await SlotsHelper.Wait(200,cancellationToken);
                    param.SetState(param.AutoStart_State);
                }
                else
                {
                    param.SetState(param.Idle_State);
                }
            }
        }
    }
}
