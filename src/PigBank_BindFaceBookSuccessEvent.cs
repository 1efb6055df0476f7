/*
 * Calls BindSuccess on the main PigBank component when the bind-success event fires, if that
 * component exists.
 */
namespace ETHotfix
{
    [Event("BindFaceBookSuccess")]
    public class PigBank_BindFaceBookSuccessEvent : AEvent
    {
        public override void Run()
        {
            FUIPigBankMainComponent component = Game.Scene.GetComponent<FUIPigBankMainComponent>();
            if (component != null)
            {
                component.BindSuccess();
            }
        }
    }
}
