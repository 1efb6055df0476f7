/*
 * Moves the slot FSM into FreeGameFinish_State, which clears the free-game counters and returns to
 * normal play.
 */
using ETModel;

namespace ETHotfix
{
    [Event("WL_2FreeGameFinsh")]
    public class WL_2FreeGameFinshEvent :AEvent
    {
        public override void Run()
        {
            SlotsWL_2MianFSMComponent fms = Game.Scene.GetComponent<FUIWL_2MainComponent>().FSMComponent;
            fms.SetState(fms.FreeGameFinish_State);
        }
    }
}
