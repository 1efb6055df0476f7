/*
 * On the NoviceGuide_Slots_SpeedUp event, calls Lv_Up on the main UI component when one is
 * present.
 */
using ETModel;

namespace ETHotfix
{
    [Event("NoviceGuide_Slots_SpeedUp")]
    public class NoviceGuide_Slots_SpeedUpDFDC_2Event : AEvent<bool>
    {
        public override void Run(bool isShow)
        {
            var ui = Game.Scene.GetComponent<FUIDFDC_2MainComponent>();
            if (ui != null)
            {
                ui.Lv_Up();
            }
        }
    }
}
