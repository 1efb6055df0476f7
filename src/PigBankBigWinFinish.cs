/*
 * Handles the PigBankBigWinFinish event by completing the FSM's big-win wait when the main PigBank
 * component exists.
 */
namespace ETHotfix
{
    [Event("PigBankBigWinFinish")]
    public class PigBankBigWinFinish : AEvent
    {
        public override void Run()
        {
            FUIPigBankMainComponent component = Game.Scene.GetComponent<FUIPigBankMainComponent>();
            if (component != null)
            {
                component.FSMComponent.BigWinTcs.TrySetResult();
            }
        }
    }
}
