/*
 * On BindFaceBookSuccess, calls BindSuccess on the FFF main view component when one is present in
 * the scene.
 */
using ETModel;
namespace ETHotfix
{
    [Event("BindFaceBookSuccess")]
    public class FFF_BindFaceBookSuccessEvent : AEvent
    {
        public override void Run()
        {
            FUIFFFMainComponent fUISlotsFFFMainComponent = Game.Scene.GetComponent<FUIFFFMainComponent>();
            fUISlotsFFFMainComponent?.BindSuccess();
        }
    }

}
