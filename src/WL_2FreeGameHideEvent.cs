/*
 * Moves the slot FSM into FreeGame_State, which starts the free-game loop or adds retriggered
 * spins.
 */
using ETModel;

namespace ETHotfix
{
    [Event("WL_2FreeGameHide")]
    public class WL_2FreeGameHideEvent :AEvent
    {
        public override void Run()
        {
            SlotsWL_2MianFSMComponent fms = Game.Scene.GetComponent<FUIWL_2MainComponent>().FSMComponent;
            fms.SetState(fms.FreeGame_State);
        }
    }
}
