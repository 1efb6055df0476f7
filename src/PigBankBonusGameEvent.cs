/*
 * Moves the PigBank state machine into BonusGameState when this event fires and the main component
 * is present.
 */
namespace ETHotfix
{
    [Event("PigBankBonusGame")]
    public class PigBankBonusGameEvent : AEvent
    {
        public override void Run()
        {
            FUIPigBankMainComponent component = Game.Scene.GetComponent<FUIPigBankMainComponent>();
            if (component != null)
            {
                component.FSMComponent.SetState(component.FSMComponent.BonusGame_State);
            }
        }
    }
}
