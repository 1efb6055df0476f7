/*
 * On LvUp, calls Lv_Up on the FFF main view component when the scene has one.
 */
using ETModel;
namespace ETHotfix
{
    [Event("LvUp")]
    public class FFF_LvUpEvent : AEvent
    {
        public override void Run()
        {
            FUIFFFMainComponent fUIFFF = Game.Scene.GetComponent<FUIFFFMainComponent>();
            if (fUIFFF != null)
            {
                fUIFFF.Lv_Up();
            }
        }
    }
}
