/*
 * On a VIP-up event, calls Vip_Up on the main PigBank component when it exists.
 */
namespace ETHotfix
{
    [Event("VipUp")]
    public class PigBank_VipUpEvent : AEvent
    {
        public override void Run()
        {
            FUIPigBankMainComponent component = Game.Scene.GetComponent<FUIPigBankMainComponent>();
            if (component != null)
            {
                component.Vip_Up();
            }
        }
    }
}
