//空闲状态


namespace ETHotfix
{
    public partial class SlotsWL_2MianFSMComponent
    {
        /// <summary>
        /// Resting state and the FSM's initial one. Clearing isAutoStart here ends any auto loop,
        /// since FinishState returns to AutoStart_State only while it is set.
        /// </summary>
        public class IdleState : IState<SlotsWL_2MianFSMComponent>
        {
            public override void Enter(SlotsWL_2MianFSMComponent param)
            {
                param.Main.ReadyBegin();
                //停止轮播
                param.Main.isAutoStart = false;
                param.Main.InGameToolComponent.SetIsCanOpen(true);
                Game.Scene.GetComponent<HardKeyComponent>().SlotsGame_State(true);
            }

            /// <summary>
            /// The tool panel and hard keys are enabled only while idle; leaving for any state
            /// turns them off.
            /// </summary>
            public override void Exit(SlotsWL_2MianFSMComponent param)
            {
                param.Main.InGameToolComponent.SetIsCanOpen(false);
                Game.Scene.GetComponent<HardKeyComponent>().SlotsGame_State(false);
            }
        }
    }
}
