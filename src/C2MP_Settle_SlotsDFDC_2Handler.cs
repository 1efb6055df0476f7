/*
 * Passes a settle reply's state, result info and award notice id to the main UI's SetResult,
 * skipping when that UI is absent.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class C2MP_Settle_SlotsDFDC_2Handler : AMHandler<MP2C_Settle_SlotsDFDC2>
    {
        protected override ETTask Run(Session session, MP2C_Settle_SlotsDFDC2 message)
        {
            Game.Scene.GetComponent<FUIDFDC_2MainComponent>()?.SetResult(message.State, message.Info, message.AwardNoticeId);
            return ETTask.CompletedTask;
        }
    }
}
