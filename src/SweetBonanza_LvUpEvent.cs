/*
 * On "LvUp", calls Lv_Up on the SweetBonanza main window; when no window exists the event is
 * ignored.
 */
using ETModel;

namespace ETHotfix
{
    [Event("LvUp")]
    public class SweetBonanza_LvUpEvent : AEvent
    {
        public override void Run()
        {
            FUISweetBonanzaMainComponent fUISweetBonanzaMainComponent = Game.Scene.GetComponent<FUISweetBonanzaMainComponent>();
            if (fUISweetBonanzaMainComponent != null)
            {
                fUISweetBonanzaMainComponent.Lv_Up();
            }
        }
    }
}
