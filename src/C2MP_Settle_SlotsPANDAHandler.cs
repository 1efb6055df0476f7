/*
 * Passes the server's slot settle message to the main panel component, if one exists, forwarding
 * its state and info with fixed 0 and false.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class C2MP_Settle_SlotsPANDAHandler : AMHandler<MP2C_Settle_SlotsPanda>
    {
        protected override ETTask Run(Session session, MP2C_Settle_SlotsPanda message)
        {
            Game.Scene.GetComponent<FUIPANDAMainComponent>()?.SetResult(message.State, 
                message.Info,
                0, false);
            return  ETTask.CompletedTask;
        }
    }
}
