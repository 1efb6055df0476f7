/*
 * Moves the round machine to FreeGameFinish, which resets the free-game counters and finishes the
 * round.
 */
using ETModel;

namespace ETHotfix
{
    [Event("WLFreeGameFinsh")]
    public class WLFreeGameFinshEvent:AEvent
    {
        public override void Run()
        {
            var fSM = Game.Scene.GetComponent<FUIWLMainComponent>().FSMComponent;
            fSM.SetState(fSM.FreeGameFinish_State);
        }
    }
}
