/*
 * On a VIP-up event, calls Vip_Up on the WL main component, but only if it exists.
 */
using ETModel;

namespace ETHotfix
{
    [Event("VipUp")]
    public class WL_VipUpEvent : AEvent
    {
        public override void Run()
        {
            FUIWLMainComponent fUIWLMainComponent = Game.Scene.GetComponent<FUIWLMainComponent>();
            if (fUIWLMainComponent != null)
            {
                fUIWLMainComponent.Vip_Up();
            }
        }
    }
}
