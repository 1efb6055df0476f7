/*
 * Handles the MP2C_Settle_SlotsWL2 reply by passing its State and Info, with 0, to the main
 * component's SetResult, if that component exists.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class C2MP_Settle_SlotsWL_2andler : AMHandler<MP2C_Settle_SlotsWL2>
    {
        protected override async ETTask Run(ETModel.Session session, MP2C_Settle_SlotsWL2 message)
        {
            Game.Scene.GetComponent<FUIWL_2MainComponent>()?.SetResult(message.State,message.Info,0);
            await ETTask.CompletedTask;
        }
    }
}
