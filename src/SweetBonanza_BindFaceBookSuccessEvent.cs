/*
 * On "BindFaceBookSuccess", calls BindSuccess on the SweetBonanza main window; when no window
 * exists the event is ignored.
 */
using ETModel;

namespace ETHotfix
{
    [Event("BindFaceBookSuccess")]
    public class SweetBonanza_BindFaceBookSuccessEvent : AEvent
    {
        public override void Run()
        {
            FUISweetBonanzaMainComponent fUISweetBonanzaMainComponent = Game.Scene.GetComponent<FUISweetBonanzaMainComponent>();
            if (fUISweetBonanzaMainComponent != null)
            {
                fUISweetBonanzaMainComponent.BindSuccess();
            }
        }
    }
}
