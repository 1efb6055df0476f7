/*
 * On the NoviceGuide_Slots_StopAuto event, calls StopAuto on the main UI component when one is
 * present.
 */
using ETModel;

namespace ETHotfix
{
    [Event("NoviceGuide_Slots_StopAuto")]
    public class NoviceGuide_Slots_StopAutoDFDC_2Event : AEvent
    {
        public override void Run()
        {
            var ui = Game.Scene.GetComponent<FUIDFDC_2MainComponent>();
            if (ui != null)
            {
                ui.StopAuto();
            }
        }
    }
}
