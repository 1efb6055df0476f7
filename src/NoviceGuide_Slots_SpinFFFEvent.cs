/*
 * On NoviceGuide_Slots_Spin, forwards the isShow flag to NoviceGuideSpin on the FFF main view,
 * provided the scene holds that component.
 */
using ETModel;
namespace ETHotfix
{
    [Event("NoviceGuide_Slots_Spin")]
    public class NoviceGuide_Slots_SpinFFFEvent : AEvent<bool>
    {
        public override void Run(bool isShow)
        {
            FUIFFFMainComponent fUIBocaiMainComponent = Game.Scene.GetComponent<FUIFFFMainComponent>();
            if (fUIBocaiMainComponent != null)
            {
                fUIBocaiMainComponent.NoviceGuideSpin(isShow);
            }
        }
    }
}
