/*
 * Refreshes the main panel's fast state on a level-up event, if the panel exists.
 */
using ETModel;

namespace ETHotfix
{
    [Event("LvUp")]
    public class PANDA_LvUpEvent : AEvent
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
