/*
 * Accepts M2C_HitFish messages, ignores their content and returns a completed task at once.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class M2C_HitFishHandler : AMHandler<M2C_HitFish>
    {
        protected override ETTask Run(Session session, M2C_HitFish message)
        {
            return ETTask.CompletedTask;
        }
    }
}
