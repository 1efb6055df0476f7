/*
 * Passes the State, Info and AwardNoticeId of an MP2C_Settle_SlotsFFF reply to the main view's
 * SetResult, or does nothing when no main view exists.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class C2MP_Settle_SlotsFFFHandler : AMHandler<MP2C_Settle_SlotsFFF>
    {
        protected override ETTask Run(Session session, MP2C_Settle_SlotsFFF message)
        {
            FUIFFFMainComponent mian = Game.Scene.GetComponent<FUIFFFMainComponent>();
            mian?.SetResult(message.State, message.Info, message.AwardNoticeId, false);
            return ETTask.CompletedTask;
        }
    }
}
