/*
 * On a level-up event, calls Lv_Up on the main PigBank component when it exists.
 */
namespace ETHotfix
{
    [Event("LvUp")]
    public class PigBank_LvUpEvent : AEvent
    {
        public override void Run()
        {
            FUIPigBankMainComponent component = Game.Scene.GetComponent<FUIPigBankMainComponent>();
            if (component != null)
            {
                component.Lv_Up();
            }
        }
    }
}
