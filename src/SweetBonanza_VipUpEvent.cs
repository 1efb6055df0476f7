/*
 * On "VipUp", calls Vip_Up on the SweetBonanza main window; when no window exists the event is
 * ignored.
 */
using ETModel;

namespace ETHotfix
{
    [Event("VipUp")]
    public class SweetBonanza_VipUpEvent : AEvent
    {
        public override void Run()
        {
            FUISweetBonanzaMainComponent fUISweetBonanzaMainComponent = Game.Scene.GetComponent<FUISweetBonanzaMainComponent>();
            if (fUISweetBonanzaMainComponent != null)
            {
                fUISweetBonanzaMainComponent.Vip_Up();
            }
        }
    }
}
