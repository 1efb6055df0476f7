/*
 * On FFF_FreeGameFinsh, sets FreeGameFinish_State, which clears the free-game counters and passes
 * on to Finish_State; it is skipped when no main view exists.
 */
using ETModel;

namespace ETHotfix
{
    [Event("FFF_FreeGameFinsh")]
    public class FFF_FreeGameFinshEvent : AEvent
    {
        public override void Run()
        {
            FUIFFFMainComponent mainUi = Game.Scene.GetComponent<FUIFFFMainComponent>();
            SlotsFFFMainFSMComponent fSM = mainUi?.FSMComponent;
            fSM?.SetState(fSM.FreeGameFinish_State);
        }
    }
}
