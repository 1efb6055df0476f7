/*
 * Handles two server pushes: the reply to a verify-code request, and a kick that is shown to the
 * player according to its Type.
 */
using DG.Tweening;
using ETModel;
using UnityEngine;
using System;

namespace ETHotfix
{
	[MessageHandler]
	public class R2C_Phone_SignHandler : AMHandler<R2C_Phone_Sign>
	{
		protected override ETTask Run(Session session, R2C_Phone_Sign message)
		{
			if (!message.Error.Equals(ErrorCode.OK))
			{
				ErrorCodeHelper.ShowTipOrDialog(message.Error, message.Message);
				return ETTask.CompletedTask;
			}

			FUITipComponent.Instance.ShowView(TipLanguageId.VerifySendSuccess);

			return ETTask.CompletedTask;
		}
	}

	[MessageHandler]
	public class RG2C_KickHandler : AMHandler<RG2C_Kick>
	{
		protected override ETTask Run(Session session, RG2C_Kick message)
		{
			// Type 1 raises the banned event with the whole message wrapped in an array. Types 2
			// and 3 show fixed dialogs, and any other type shows the server-sent text.
			if (message.Type == 1)
			{
				Game.EventSystem.Run("ShowView_AccountBanned", new object[] {message});
			}
			else if (message.Type == 2)
			{
				FUIDialogComponent.Instance.ShowOnlySure(DialogLanguageId.AccountLoginInOtherPlace);
			}
			else if (message.Type == 3)
			{
				FUIDialogComponent.Instance.ShowOnlySure(DialogLanguageId.ServerMaintain);
			}
			else
			{
				FUIDialogComponent.Instance.ShowOnlySure(message.Msg);
			}

			return ETTask.CompletedTask;
		}
	}
}
