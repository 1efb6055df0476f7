/*
 * On VipUp, calls Vip_Up on the FFF main view component when the scene has one; otherwise nothing
 * happens.
 */
using ETModel;
namespace ETHotfix
{
    [Event("VipUp")]
    public class FFF_VipUpEvent : AEvent
    {
        public override void Run()
        {
            FUIFFFMainComponent fUIBocaiMainComponent = Game.Scene.GetComponent<FUIFFFMainComponent>();
            if (fUIBocaiMainComponent != null)
            {
                fUIBocaiMainComponent.Vip_Up();
            }
        }
    }
}
