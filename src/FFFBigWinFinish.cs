/*
 * Completes BigWinTcs when FFFBigWinFinish fires, letting ScrollFinishState continue past its
 * big-win wait; without a main view it does nothing.
 */
using ETModel;
namespace ETHotfix
{
    [Event("FFFBigWinFinish")]
    public class FFFBigWinFinish : AEvent
    {
        public override void Run()
        {
            FUIFFFMainComponent uiComponent = Game.Scene.GetComponent<FUIFFFMainComponent>();
            uiComponent?.FSMComponent.BigWinTcs.TrySetResult();
        }
    }
}
