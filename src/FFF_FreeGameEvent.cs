/*
 * On FFF_FreeGame, moves the main view's state machine into FreeGame_State, which either starts
 * the free spins or extends them.
 */
using ETModel;

namespace ETHotfix
{
    [Event("FFF_FreeGame")]
    public class FFF_FreeGameEvent : AEvent
    {
        public override void Run()
        {
            FUIFFFMainComponent mainUi = Game.Scene.GetComponent<FUIFFFMainComponent>();
            SlotsFFFMainFSMComponent fSM = mainUi.FSMComponent;
            fSM.SetState(fSM.FreeGame_State);
        }
    }
}
