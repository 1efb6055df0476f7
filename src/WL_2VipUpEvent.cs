/*
 * On a VIP-up event, asks the slot main component, if present, to run RefreshFastState.
 */
using ETModel;

namespace ETHotfix
{
    [Event("VipUp")]
    public class WL_2VipUpEvent :AEvent
    {
        public override void Run()
        {
            FUIWL_2MainComponent main = (FUIWL_2MainComponent) Game.Scene.GetComponent<FUIWL_2MainComponent>();
            main?.RefreshFastState();
        }
    }
}
