/*
 * On NoviceGuide_Slots_SpeedUp, looks up the FFF main view component in the scene and calls its
 * Lv_Up when it exists.
 */
using ETModel;
namespace ETHotfix
{
    [Event("NoviceGuide_Slots_SpeedUp")]
    public class NoviceGuide_Slots_SpeedUpFFFEvent : AEvent<bool>
    {
        public override void Run(bool isShow)
        {
            FUIFFFMainComponent fUIBocaiMainComponent = Game.Scene.GetComponent<FUIFFFMainComponent>();
            if (fUIBocaiMainComponent != null)
            {
                fUIBocaiMainComponent.Lv_Up();
            }
        }
    }
}
