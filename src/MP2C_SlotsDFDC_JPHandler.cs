/*
 * Stores a Clone of each received jackpot message on the jackpot info singleton, replacing the
 * previous one.
 */
using ETModel;
using ETHotfix;

namespace ETHotfix
{
	[MessageHandler]
	public class MP2C_SlotsDFDC_JPHandler : AMHandler<MP2C_SlotsDFDC_JP>
	{
		protected override ETTask Run(Session session, MP2C_SlotsDFDC_JP message)
		{
			JpInfoComponent.Instance.Slots_DFDC_JpInfo = message.Clone<MP2C_SlotsDFDC_JP>();
			return ETTask.CompletedTask;
		}
	}
}
