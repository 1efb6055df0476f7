/*
 * Completes the FSM's BigWinTcs, letting ScrollFinishState continue past its big-win wait.
 */
using ETModel;

namespace ETHotfix
{
    [Event("WL_2BigWinFinish")]
    public class WL_2BigWinFinish : AEvent
    {
        public override void Run()
        {
            Game.Scene.GetComponent<FUIWL_2MainComponent>().FSMComponent.BigWinTcs.TrySetResult();
        }
    }
}
