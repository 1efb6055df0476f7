/*
 * Applies the server's SweetBonanza settle reply: only when State is 0, a clone of its Info and
 * the award notice id go to the main window's SetResult, if that window exists.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class C2MP_Settle_SlotsSweetBonanzaHandler : AMHandler<MP2C_Settle_SlotsSweetBonanza>
    {
        protected override ETTask Run(Session session, MP2C_Settle_SlotsSweetBonanza message)
        {
            FUISweetBonanzaMainComponent fUISweetBonanzaMainComponent = Game.Scene.GetComponent<FUISweetBonanzaMainComponent>();
            if (message.State == 0)
            {
                fUISweetBonanzaMainComponent?.SetResult(message.State, MessageHelper.Clone<M_Slots_Zeus_Info>(message.Info),
                    message.AwardNoticeId, false);
            }
            
            return ETTask.CompletedTask;
        }
    }
}
