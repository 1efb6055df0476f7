/*
 * On the BindFaceBookSuccess event, calls BindSuccess on the main UI component when one is
 * present.
 */
using ETModel;

namespace ETHotfix
{
    [Event("BindFaceBookSuccess")]
    public class DFDC_2BindFaceBookSuccessEvent : AEvent
    {
        public override void Run()
        {
            var ui = Game.Scene.GetComponent<FUIDFDC_2MainComponent>();
            if (ui != null)
            {
                ui.BindSuccess();
            }
        }
    }
}
