/*
 * Forwards a slots pig-bank settlement message's State, Info, Type and BonusInfo to the pig-bank
 * main UI's SetResult, and does nothing when that component is absent from the scene.
 */
using System;
using FairyGUI;

namespace ETHotfix
{
	[MessageHandler]
	public class MP2C_Settle_SlotsPiggyBankerHandler : AMHandler<MP2C_Settle_SlotsPiggyBanker>
    {
        protected override ETModel.ETTask Run(ETModel.Session session, MP2C_Settle_SlotsPiggyBanker message)
        {
            Game.Scene.GetComponent<FUIPigBankMainComponent>()?.SetResult(message.State, message.Info, message.Type,
                message.BonusInfo);
            return ETModel.ETTask.CompletedTask;
        }
    }
}
