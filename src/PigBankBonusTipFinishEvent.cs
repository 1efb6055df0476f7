/*
 * Completes BonusGameTipTcs so BonusGameTipState continues past its transition animation; has no
 * effect without the main component.
 */
namespace ETHotfix
{
    [Event("PigBankBonusTipFinish")]
    public class PigBankBonusTipFinishEvent : AEvent
    {
        public override void Run()
        {
            FUIPigBankMainComponent component = Game.Scene.GetComponent<FUIPigBankMainComponent>();
            if (component != null)
            {
                component.FSMComponent.BonusGameTipTcs.TrySetResult();
            }
        }
    }
}
