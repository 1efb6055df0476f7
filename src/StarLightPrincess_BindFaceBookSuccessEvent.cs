/*
 * When a Facebook bind succeeds, tells the main game component, if present, through BindSuccess.
 */
using ETModel;

namespace ETHotfix
{
    [Event("BindFaceBookSuccess")]
    public class StarLightPrincess_BindFaceBookSuccessEvent : AEvent
    {
        public override void Run()
        {
            FUIStarLightPrincessMainComponent component = Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>();
            if (component != null)
            {
                component.BindSuccess();
            }
        }
    }
}
