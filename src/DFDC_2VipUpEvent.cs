/*
 * On the VipUp event, calls Vip_Up on the main UI component when one is present.
 */
using ETModel;

namespace ETHotfix
{
    [Event("VipUp")]
    public class DFDC_2VipUpEvent : AEvent
    {
        public override void Run()
        {
            var ui = Game.Scene.GetComponent<FUIDFDC_2MainComponent>();
            if (ui != null)
            {
                ui.Vip_Up();
            }
        }
    }
}
