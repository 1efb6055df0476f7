/*
 * Switches the state machine to BonusGameFinished, which resets bonus counters and returns to free
 * or normal play; skipped without the main component.
 */
namespace ETHotfix
{
    [Event("PigBankBonusGameFinish")]
    public class PigBankBonusGameFinishEvent : AEvent
    {
        public override void Run()
        {
            FUIPigBankMainComponent component = Game.Scene.GetComponent<FUIPigBankMainComponent>();
            if (component != null)
            {
                component.FSMComponent.SetState(component.FSMComponent.BonusGameFinished_State);
            }
        }
    }
}
