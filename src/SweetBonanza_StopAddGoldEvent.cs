/*
 * On "SweetBonanza_StopAddGold", calls StopAddGold on the main window's FSMComponent; nothing
 * happens when the window or its FSMComponent is null.
 */
using ETModel;

namespace ETHotfix
{
    [Event("SweetBonanza_StopAddGold")]
    public class SweetBonanza_StopAddGoldEvent : AEvent
    {
        public override void Run()
        {
            FUISweetBonanzaMainComponent fUISweetBonanzaMainComponent = Game.Scene.GetComponent<FUISweetBonanzaMainComponent>();
            if (fUISweetBonanzaMainComponent != null)
            {
                fUISweetBonanzaMainComponent.FSMComponent?.StopAddGold();
            }
        }
    }
}
