/*
 * On the LvUp event, calls Lv_Up on the main UI component when one is present.
 */
using ETModel;

namespace ETHotfix
{
    [Event("LvUp")]
    public class DFDC_2LvUpEvent : AEvent
    {
        public override void Run()
        {
            var ui = Game.Scene.GetComponent<FUIDFDC_2MainComponent>();
            if (ui != null)
            {
                ui.Lv_Up();
            }
        }
    }
}
