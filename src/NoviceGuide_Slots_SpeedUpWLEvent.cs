/*
 * Forwards three novice-guide events to the WL main component, and each handler does nothing when
 * that component is not in the scene. The speed-up event calls Lv_Up, the spin event passes its
 * show flag to NoviceGuideSpin, and the stop-auto event calls StopAuto.
 */
using ETModel;

namespace ETHotfix
{
    [Event("NoviceGuide_Slots_SpeedUp")]
    public class NoviceGuide_Slots_SpeedUpWLEvent : AEvent<bool>
    {
        public override void Run(bool isShow)
        {
            FUIWLMainComponent fUIWLMainComponent = Game.Scene.GetComponent<FUIWLMainComponent>();
            if (fUIWLMainComponent != null)
            {
                fUIWLMainComponent.Lv_Up();
            }
        }
    }
    [Event("NoviceGuide_Slots_Spin")]
    public class NoviceGuide_Slots_SpinWLEvent : AEvent<bool>
    {
        public override void Run(bool isShow)
        {
            FUIWLMainComponent fUIWLMainComponent = Game.Scene.GetComponent<FUIWLMainComponent>();
            if (fUIWLMainComponent != null)
            {
                // The flag arrives unchanged from the event, so the main component decides what
                // showing or hiding the guide spin means.
                fUIWLMainComponent.NoviceGuideSpin(isShow);
            }
        }
    }
    [Event("NoviceGuide_Slots_StopAuto")]
    public class NoviceGuide_Slots_StopAutoWLEvent : AEvent
    {
        public override void Run()
        {
            FUIWLMainComponent fUIWLMainComponent = Game.Scene.GetComponent<FUIWLMainComponent>();
            if (fUIWLMainComponent != null)
            {
                // Outside the WL screen the lookup returns null and the event has no effect.
                fUIWLMainComponent.StopAuto();
            }
        }
    }
}
