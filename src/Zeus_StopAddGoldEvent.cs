/*
 * On "Zeus_StopAddGold", asks the Zeus main view's state machine to stop adding gold. Nothing
 * happens when the view or its state machine is null.
 */
using ETModel;

namespace ETHotfix
{
    [Event("Zeus_StopAddGold")]
    public class Zeus_StopAddGoldEvent : AEvent
    {
        public override void Run()
        {
            FUIZeusMainComponent zeusComponent = Game.Scene.GetComponent<FUIZeusMainComponent>();
            if (zeusComponent != null)
            {
                zeusComponent.FSMComponent?.StopAddGold();
            }
        }
    }
}
