/*
 * Enters FreeGame_State, which either starts the free-spin loop or adds retriggered spins.
 */
using ETModel;

namespace ETHotfix
{
    [Event("WLFreeGameHide")]
    public class WLFreeGameHideEvent : AEvent
    {
        public override void Run()
        {
            var fSM = Game.Scene.GetComponent<FUIWLMainComponent>().FSMComponent;
            fSM.SetState(fSM.FreeGame_State);
        }
    }
}
