/*
 * Completes FreeGameTcs, releasing the FreeGameState loop that awaits it so the next free spin can
 * start.
 */
namespace ETHotfix
{
    public partial class SlotsWL_2MianFSMComponent
    {
        public class FreeGameScrollFinishState : IState<SlotsWL_2MianFSMComponent>
        {
            public override void Enter(SlotsWL_2MianFSMComponent param)
            {
                param.FreeGameTcs.TrySetResult();
            }
        }
    }
}
