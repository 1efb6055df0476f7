/*
 * Puts the state machine into FreeGameFinishState, which clears free-game counters and hands over
 * to FinishState; skipped without the main component.
 */
namespace ETHotfix
{
    [Event("PigBankFreeGameGameFinish")]
    public class PigBankFreeGameGameFinishEvent : AEvent
    {
        public override void Run()
        {
            FUIPigBankMainComponent component = Game.Scene.GetComponent<FUIPigBankMainComponent>();
            if (component != null)
            {
                component.FSMComponent.SetState(component.FSMComponent.FreeGameFinish_State);
            }
        }
    }
}
