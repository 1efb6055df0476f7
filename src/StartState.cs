/*
 * Entering the lever state runs ReadyStart, which zeroes the win, cancels win animations, sends
 * the settle request and starts the reels.
 */
namespace ETHotfix
{
    public partial class SlotsWL_2MianFSMComponent
    {
        //拉杆状态
        public class StartState : IState<SlotsWL_2MianFSMComponent>
        {
            public override void Enter(SlotsWL_2MianFSMComponent param)
            {
                param.ReadyStart(param.Main);
            }
        }
    }
}
