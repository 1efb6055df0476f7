/*
 * Accepts M2C_Little_Step messages, ignores their content and returns a completed task
 * immediately.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class M2C_Little_StepHandler : AMHandler<M2C_Little_Step>
    {
        protected override ETTask Run(Session session, M2C_Little_Step message)
        {
            return ETTask.CompletedTask;
        }
    }
}
