/*
 * Passes each settle message's state, info and award notice id to the main component's SetResult,
 * with false as the last argument.
 */
using ETModel;
namespace ETHotfix
{
	[MessageHandler]
	public class MP2C_Settle_SlotsDFDCHandler : AMHandler<MP2C_Settle_SlotsDFDC>
	{
		protected override ETTask Run(Session session, MP2C_Settle_SlotsDFDC message)
		{
			Game.Scene.GetComponent<FUIDFDCMainComponent>()?.SetResult(message.State, message.Info, message.AwardNoticeId, false);

			return ETTask.CompletedTask;
		}
	}
}
