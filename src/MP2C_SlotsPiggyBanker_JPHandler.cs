/*
 * Passes each pig-bank jackpot update, as a cloned message, to the pig-bank main UI, but only
 * after table entry has finished.
 */
namespace ETHotfix
{
	[MessageHandler]
	public class MP2C_SlotsPiggyBanker_JPHandler : AMHandler<MP2C_SlotsPiggyBanker_JP>
    {
	    protected override ETModel.ETTask Run(ETModel.Session session, MP2C_SlotsPiggyBanker_JP message)
        {
            // Updates that arrive before then are dropped, not kept for later.
            if ( Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished)
            {
                Game.Scene.GetComponent<FUIPigBankMainComponent>()
                    .SetJp(message.Clone<MP2C_SlotsPiggyBanker_JP>());                
            }
            return ETModel.ETTask.CompletedTask;
        }
    }
}
