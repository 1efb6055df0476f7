/*
 * On the stop-add-gold event, asks the main component's state machine to stop adding gold,
 * skipping if either the component or its state machine is missing.
 */
using ETModel;

namespace ETHotfix
{
    [Event("StarLightPrincess_StopAddGold")]
    public class StarLightPrincess_StopAddGoldEvent : AEvent
    {
        public override void Run()
        {
            FUIStarLightPrincessMainComponent component = Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>();
            if (component != null)
            {
                component.FSMComponent?.StopAddGold();
            }
        }
    }
}
