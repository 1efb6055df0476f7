/*
 * Handles the server's slot settlement reply: only when the state is zero does it hand the main
 * Gatot UI, if present, a cloned copy of the result info and the award notice id.
 */
using FairyGUI;
using UnityEngine;
using ETModel;

namespace ETHotfix
{
	[MessageHandler]

	public class C2MP_Settle_SlotsGatotHandler : AMHandler<MP2C_Settle_SlotsGatotKaca>

	{

		protected override ETTask Run(Session session, MP2C_Settle_SlotsGatotKaca message)

		{

			FUIGatotMainComponent fUIGatotMainComponent = Game.Scene.GetComponent<FUIGatotMainComponent>();

			if (message.State == 0)

			{

				fUIGatotMainComponent?.SetResult(message.State, MessageHelper.Clone<M_Slots_Zeus_Info>(message.Info), message.AwardNoticeId);

			}

			return ETTask.CompletedTask;

		}

	}

}
