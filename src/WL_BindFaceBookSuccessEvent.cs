/*
 * When a Facebook binding succeeds, calls BindSuccess on the WL main component, and does nothing
 * if that component is absent.
 */
using ETModel;

namespace ETHotfix
{
    [Event("BindFaceBookSuccess")]
    public class WL_BindFaceBookSuccessEvent : AEvent
    {
        public override void Run()
        {
            FUIWLMainComponent fUIWLMainComponent = Game.Scene.GetComponent<FUIWLMainComponent>();
            if (fUIWLMainComponent != null)
            {
                fUIWLMainComponent.BindSuccess();
            }
        }
    }
}
