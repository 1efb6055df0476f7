/*
 * On the DFDC2BigWinFinish event, completes BigWinTcs, releasing the scoring pass that waits for
 * the big-win panel.
 */
using ETModel;

namespace ETHotfix
{
    [Event("DFDC2BigWinFinish")]
    public class DFDC_2BigWinFinish : AEvent
    {
        public override void Run()
        {
            Game.Scene.GetComponent<FUIDFDC_2MainComponent>()?.FSMComponent.BigWinTcs.TrySetResult();
        }
    }
}
