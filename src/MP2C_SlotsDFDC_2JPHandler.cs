/*
 * Stores the Clone of each incoming jackpot message in JpInfoComponent.Instance.Slots_DFDC_JpInfo,
 * replacing the one held before.
 */
using ETModel;

namespace ETHotfix
{
	
	[MessageHandler]
	public class MP2C_SlotsDFDC_2JPHandler : AMHandler<MP2C_SlotsDFDC_JP>
	{
		protected override ETTask Run(Session session, MP2C_SlotsDFDC_JP message)
		{
			JpInfoComponent.Instance.Slots_DFDC_JpInfo = message.Clone<MP2C_SlotsDFDC_JP>();
			return ETTask.CompletedTask;
		}
	}
}
