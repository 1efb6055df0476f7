/*
 * Reconnect step: reloads the remote web config, then logs in again. If loading the config throws,
 * a dialog offers to go to the login scene or retry this step. Maintenance mode also sends the
 * player to the login scene, and a failed re-login enters the "Fail" state.
 */
using System;
using ETModel;

namespace ETHotfix
{
	[ReconnectionAttribute("Reconnect")]
	public class ReconnectState : ReconnectionBase
	{
		public override void EnterState()
		{
			ReconnectAsync().Coroutine();
		}

		private async ETVoid ReconnectAsync()
		{
			bool success = false;

			try
			{
				success = await WebConfigComponent.Instance.StartAsync();
			}
			catch (Exception e)
			{
				Log.Error(e);

				FUIDialogComponent.Instance.ShowCancelSure(DialogLanguageId.GetRemoteConfigFail, () =>
				{
					EnterLoginScene();
				}, () =>
				{
					ReconnectAsync().Coroutine();
				});
			}

			if (success)
			{
				if (WebConfigComponent.Instance.WebConfig.IsMaintenance)
				{
					EnterLoginScene();
					return;
				}

				if (!await LoginHelper.OnLoginAsync_Reconnect())
				{
					ReconnectionComponent.EnterState("Fail");
				}
			}
		}

		private void EnterLoginScene()
		{
			Game.Scene.GetComponent<GameSceneComponent>().EnterSceneAsync("Login").Coroutine();
		}
	}
}
