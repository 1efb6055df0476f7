/*
 * On a VIP-up event, calls Vip_Up on the main game component when it is in the scene.
 */
using ETModel;

namespace ETHotfix
{
    [Event("VipUp")]
    public class StarLightPrincess_VipUpEvent : AEvent
    {
        public override void Run()
        {
            FUIStarLightPrincessMainComponent component = Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>();
            if (component != null)
            {
                component.Vip_Up();
            }
        }
    }
}
