/*
 * On NoviceGuide_Slots_StopAuto, calls StopAuto on the FFF main view component when it is present
 * in the scene.
 */
using ETModel;
namespace ETHotfix
{
    [Event("NoviceGuide_Slots_StopAuto")]
    public class NoviceGuide_Slots_StopAutoFFFEvent : AEvent
    {
        public override void Run()
        {
            FUIFFFMainComponent fUIBocaiMainComponent = Game.Scene.GetComponent<FUIFFFMainComponent>();
            if (fUIBocaiMainComponent != null)
            {
                fUIBocaiMainComponent.StopAuto();
            }
        }
    }
}
