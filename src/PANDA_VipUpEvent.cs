/*
 * Refreshes the main panel's fast state on a VIP-up event, if the panel exists.
 */
using ETModel;

namespace ETHotfix
{
    [Event("VipUp")]
    public class PANDA_VipUpEvent : AEvent
    {
        public override void Run()
        {
            FUIPANDAMainComponent fuiPANDAMain = Game.Scene.GetComponent<FUIPANDAMainComponent>();
            if (fuiPANDAMain != null)
            {
                fuiPANDAMain.RefreshFastState();
            }
        }
    }
}
