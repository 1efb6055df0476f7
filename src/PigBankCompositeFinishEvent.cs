/*
 * Completes BonusCompositeTcs, resuming whichever bonus state is awaiting the pig composite; does
 * nothing without the main component.
 */
namespace ETHotfix
{
    [Event("PigBankCompositeFinish")]
    public class PigBankCompositeFinishEvent : AEvent
    {
        public override void Run()
        {
            FUIPigBankMainComponent component = Game.Scene.GetComponent<FUIPigBankMainComponent>();
            if (component != null)
            {
                component.FSMComponent.BonusCompositeTcs.TrySetResult();
            }
        }
    }
}
