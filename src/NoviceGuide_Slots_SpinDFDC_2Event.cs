/*
 * On the NoviceGuide_Slots_Spin event, forwards the show flag to the main UI's NoviceGuideSpin
 * when that UI is present.
 */
using ETModel;

namespace ETHotfix
{
    [Event("NoviceGuide_Slots_Spin")]
    public class NoviceGuide_Slots_SpinDFDC_2Event : AEvent<bool>
    {
        public override void Run(bool isShow)
        {
            var ui = Game.Scene.GetComponent<FUIDFDC_2MainComponent>();
            if (ui != null)
            {
                ui.NoviceGuideSpin(isShow);
            }
        }
    }
}
