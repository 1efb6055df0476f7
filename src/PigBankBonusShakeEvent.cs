/*
 * Forwards the event's integer to PlayShake on the main PigBank component, doing nothing when that
 * component is absent.
 */
namespace ETHotfix
{
    [Event("PigBankBonusShake")]
    public class PigBankBonusShakeEvent : AEvent<int>
    {
        public override void Run(int value)
        {
            FUIPigBankMainComponent component = Game.Scene.GetComponent<FUIPigBankMainComponent>();
            if (component != null)
            {
                component.PlayShake(value);
            }
        }
    }
}
