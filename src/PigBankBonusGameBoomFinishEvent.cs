/*
 * When the bonus boom animation ends, completes BonusGameBoomTcs so BonusGameState.Run can show
 * its summary; does nothing without the main component.
 */
namespace ETHotfix
{
    [Event("PigBankBonusGameBoomFinish")]
    public class PigBankBonusGameBoomFinishEvent : AEvent
    {
        public override void Run()
        {
            FUIPigBankMainComponent component = Game.Scene.GetComponent<FUIPigBankMainComponent>();
            if (component != null)
            {
                component.FSMComponent.BonusGameBoomTcs.TrySetResult();
            }
        }
    }
}
