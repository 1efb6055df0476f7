/*
 * On the shake event, has the main game component play its shake effect if the component is in the
 * scene.
 */
using ETModel;

namespace ETHotfix
{
    [Event("StarLightPrincess_Shake")]
    public class StarLightPrincess_ShakeEvent : AEvent
    {
        public override void Run()
        {
            FUIStarLightPrincessMainComponent component = Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>();
            if (component != null)
            {
                component.PlayShake();
            }
        }
    }
}
