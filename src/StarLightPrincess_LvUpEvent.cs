/*
 * On a level-up event, calls Lv_Up on the main game component when it is in the scene.
 */
using ETModel;

namespace ETHotfix
{
    [Event("LvUp")]
    public class StarLightPrincess_LvUpEvent : AEvent
    {
        public override void Run()
        {
            FUIStarLightPrincessMainComponent component = Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>();
            if (component != null)
            {
                component.Lv_Up();
            }
        }
    }
}
