/*
 * Completes BigWinTcs, letting ScrollFinish continue after the big-win popup closes.
 */
using ETModel;

namespace ETHotfix
{
    [Event("WLBigWinFinish")]
    public class WLBigWinFinish : AEvent
    {
        public override void Run()
        {
            Game.Scene.GetComponent<FUIWLMainComponent>().FSMComponent.BigWinTcs.TrySetResult();
        }
    }
}
