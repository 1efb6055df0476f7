/*
 * Hands the settle reply's State and Info to the WL main component's SetResult, passing 0 as the
 * third argument; nothing happens if that component is absent.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class C2MP_Settle_SlotsWLHandler : AMHandler<MP2C_Settle_SlotsWL>
    {
        protected override ETTask Run(Session session, MP2C_Settle_SlotsWL message)
        {
            Game.Scene.GetComponent<FUIWLMainComponent>()?.SetResult(message.State, message.Info,0);
            return ETTask.CompletedTask;
        }
    }
}
