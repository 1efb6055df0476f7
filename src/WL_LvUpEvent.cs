/*
 * On a level-up event, calls Lv_Up on the WL main component, but only if it exists.
 */
using ETModel;

namespace ETHotfix
{
    [Event("LvUp")]
    public class WL_LvUpEvent : AEvent
    {
        public override void Run()
        {
            FUIWLMainComponent fUIWLMainComponent = Game.Scene.GetComponent<FUIWLMainComponent>();
            if (fUIWLMainComponent != null)
            {
                fUIWLMainComponent.Lv_Up();
            }
        }
    }
}
