/*
 * Passes a clone of each PAMAN settle message to FUIPAMAN_MainComponent.SetResult and completes at
 * once.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[MessageHandler]
	public class MP2C_PAMAN_SettleHandler : AMHandler<MP2C_PAMAN_Settle>
	{
		protected override ETTask Run(Session session, MP2C_PAMAN_Settle message)
		{
			Game.Scene.GetComponent<FUIPAMAN_MainComponent>().SetResult(MessageHelper.Clone(message));
			return ETTask.CompletedTask;
		}
	}
}
