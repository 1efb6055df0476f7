/*
 * On the DFDC2JpFinsh event, moves the main UI's state machine to JPGameFinish_State, which
 * credits the jackpot and picks the next state.
 */
using ETModel;

namespace ETHotfix
{
    [Event("DFDC2JpFinsh")]
    public class DFDC_2JpFinshEvent : AEvent
    {
        public override void Run()
        {
            SlotsDFDC_2MianFSMComponent fsmComponent = Game.Scene.GetComponent<FUIDFDC_2MainComponent>()?.FSMComponent;
            if (fsmComponent != null)
            {
                fsmComponent.SetState(fsmComponent.JPGameFinish_State);
            }
        }
    }
}
