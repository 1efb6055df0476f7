/*
 * Entered when free games retrigger inside a free game. The label shows x plus the extra spins for
 * the current LongType. When the add animation ends, FreeGame_State is entered and adds those
 * spins. Example: an entry of 8 shows x8.
 */
namespace ETHotfix
{
    public partial class SlotsWL_2MianFSMComponent
    {
        public class FreeGameTipState : IState<SlotsWL_2MianFSMComponent>
        {
            public override void Enter(SlotsWL_2MianFSMComponent param)
            {
                param.Main.FuiWLMain.WLFreeGameAdd.times.text = "x" +
                                                                 SlotsWL_2Helper.GetFreeGameTimes()[(int) param.Main.LongType]
                                                                     .ToString();
                param.Main.FuiWLMain.FreeGameAdd.Play(() =>
                {
                    param.SetState(param.FreeGame_State);
                });
            }
        }
    }
}
