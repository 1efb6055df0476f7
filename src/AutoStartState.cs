//自动装填状态

namespace ETHotfix
{
    public partial class SlotsWL_2MianFSMComponent
    {
        /// <summary>
        /// Entered after a round while auto play continues. It asks Ai_Component.Play whether to
        /// keep going and checks the bet against SelfGold. Then it either starts the next spin
        /// through Run, or drops to Idle and stops the AI.
        /// </summary>
        public class AutoStartState : IState<SlotsWL_2MianFSMComponent>
        {
            private FUIWL_2MainComponent main;
            public override void Enter(SlotsWL_2MianFSMComponent param)
            {
                main = param.Main;
                if (param.Main.Ai_Component.Play())
                {
                    if (main.YaFen>main.SelfGold)
                    {
                        // Gold below the first configured rate cannot cover even the lowest bet
                        // level, so auto play ends and the broke gift-bag popup event fires.
                        // Example: with a rate of 100, SelfGold 60 stops here; SelfGold 300 with
                        // YaFen 500 goes through FindTargetIndex and spins.
                        if (main.SelfGold < ((WL_2YaFenRateConfig)WL_2EnumDefine.GetRates()[0]).rate)
                        {
                            param.SetState(param.Idle_State);
                            param.Main.Ai_Component.StopAi();
                            Game.EventSystem.Run<bool>("AutoPopupBrokeGiftBag", true);
                        }
                        else
                        {
                            main.FindTargetIndex();
                            Run(param);
                        }
                    }
                    else
                    {
                        Run(param);
                    }
                }
                else
                {
                    param.SetState(param.Idle_State);
                    param.Main.Ai_Component.StopAi();
                }
            }

            public void Run(SlotsWL_2MianFSMComponent param)
            {
                // Set before ReadyStart so that FinishState later routes back to this state
                // instead of Idle.
                main.isAutoStart = true;
                param.ReadyStart(param.Main);
                main.AutoGameBeginCallBack();
            }
        }
    }
}
