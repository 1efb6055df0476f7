/*
 * Enters FreeGameTipState, which adds the latest result's free-game count to the total and then
 * re-enters FreeGameState.
 */
namespace ETHotfix
{
    [Event("PigBankFreeGameGameTip")]
    public class PigBankFreeGameGameTipEvent : AEvent
    {
        public override void Run()
        {
            FUIPigBankMainComponent component = Game.Scene.GetComponent<FUIPigBankMainComponent>();
            if (component != null)
            {
                component.FSMComponent.SetState(component.FSMComponent.FreeGameTip_State);
            }
        }
    }
}
