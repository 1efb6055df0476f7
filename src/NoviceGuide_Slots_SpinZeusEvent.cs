/*
 * Forwards the show flag of the "NoviceGuide_Slots_Spin" event to NoviceGuideSpin on the Zeus main
 * view, and does nothing when that view is not in the scene.
 */
using ETModel;

namespace ETHotfix
{
    [Event("NoviceGuide_Slots_Spin")]
    public class NoviceGuide_Slots_SpinZeusEvent : AEvent<bool>
    {
        public override void Run(bool isShow)
        {
            FUIZeusMainComponent zeusComponent = Game.Scene.GetComponent<FUIZeusMainComponent>();
            if (zeusComponent != null)
            {
                zeusComponent.NoviceGuideSpin(isShow);
            }
        }
    }
}
