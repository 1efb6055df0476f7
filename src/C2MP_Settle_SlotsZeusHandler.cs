/*
 * Handles the server's Zeus settle reply. When State is 0, it passes a clone of the result info
 * and the award notice id to the Zeus main view, if that view exists.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class C2MP_Settle_SlotsZeusHandler : AMHandler<MP2C_Settle_SlotsZeus>
    {
        protected override ETTask Run(Session session, MP2C_Settle_SlotsZeus message)
        {
            FUIZeusMainComponent zeusComponent = Game.Scene.GetComponent<FUIZeusMainComponent>();
            if (message.State == 0)
            {
                // The last argument is false here, while RequestFreeGameInfo passes true together
                // with free-game results.
                zeusComponent?.SetResult(message.State, MessageHelper.Clone(message.Info), message.AwardNoticeId, false);
            }
            return ETTask.CompletedTask;
        }
    }
}
