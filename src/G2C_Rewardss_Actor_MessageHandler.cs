/*
 * Passes the reward list from a G2C_Rewardss_Actor_Message to the "ShowView_Award" event and
 * completes at once without awaiting anything.
 */
using ETModel;

namespace ETHotfix
{
    [ETModel.MessageHandler]
    public class G2C_Rewardss_Actor_MessageHandler : AMHandler<G2C_Rewardss_Actor_Message>
    {
        protected override ETTask Run(ETModel.Session session, G2C_Rewardss_Actor_Message message)
        {
            Game.EventSystem.Run("ShowView_Award", message.Rewardss);
            return ETTask.CompletedTask;
        }
    }
}
