/*
 * Client-side requests for the Gatot slot game. Settle and RequestFreeGameInfo first check for the
 * playback component: when it exists, they ask it for the recorded result and send nothing.
 * Otherwise they contact the server and show the main UI's loading state. Results are passed to
 * FUIGatotMainComponent, and FindTargetIndex turns a bet amount into a config index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	public static class Slots_Gatot_Helper
	{

		/// <summary>

		/// 点击下注

		/// </summary>

		public static void Settle(long bet,int type)
		{
			#region 如果是查看历史记录

			// While a history playback is active, the recorded result replaces a live spin.
			if (Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null)
			{
				Game.Scene.GetComponent<SlotsGamePlayBackComponent>().RequestResult();

				return;

			}

			#endregion

			// Sent without awaiting; the result arrives later as an MP2C_Settle_SlotsGatotKaca
			// message.
			SessionComponent.Instance.Session.Send(new C2MP_Settle_SlotsGatotKaca() { Bet = bet, Type = type });
			Game.Scene.GetComponent<FUIGatotMainComponent>()?.MsgLoading();

		}

		public static async ETTask EnterGameAsync()
		{
			try
			{

				MP2C_TableSlotsGatotKacaInfo message = (MP2C_TableSlotsGatotKacaInfo)await SessionComponent.Instance.Session.Call(new C2MP_TableSlotsGatotKacaInfo());

				if (message.Error != ErrorCode.ERR_Success)
				{

					Log.Error("MP2C_TableSlotsGatotInfo：" + message.Error.ToString());

					return;

				}

				// The server's bet is converted to a config index; a bet with no match selects
				// index 0.
				Game.Scene.GetComponent<FUIGatotMainComponent>().SetInfo(message.Gold,FindTargetIndex(message.Bet),message.Result);

				MusicSoundComponent.Instance.PlayMusic("bg_gatot_mainGame");
			}
			catch (Exception e)
			{
				Log.Error(e);
			}

		}

		public static async ETTask RequestReconnectFreeGameInfo()
		{

			try
			{

				//获取具体的免费游戏详情

				MP2C_FreeGame_SlotsGatotKaca_Reconnect freeGameInfo = (MP2C_FreeGame_SlotsGatotKaca_Reconnect) await SessionComponent.Instance.Session.Call(new C2MP_FreeGame_SlotsGatotKaca_Reconnect());

				if (freeGameInfo.Error != ErrorCode.ERR_Success)

				{

					Log.Error("MP2C_FreeGame_SlotsGatot_Reconnect：" + freeGameInfo.Error.ToString());

					return;

				}
				// A free game in progress is applied at once with ReloadInit, then replayed
				// through Reload after the player confirms the dialog; each call gets its own
				// clone of the message.
				if (freeGameInfo.State == 0)
				{
					Game.Scene.GetComponent<FUIGatotMainComponent>()?.ReloadInit(MessageHelper.Clone<MP2C_FreeGame_SlotsGatotKaca_Reconnect>(freeGameInfo));
					FUIDialogComponent.Instance.ShowOnlySure(DialogLanguageId.ReconnectHaveFreeGame, () =>
					{
					
						Game.Scene.GetComponent<FUIGatotMainComponent>()?.Reload(MessageHelper.Clone<MP2C_FreeGame_SlotsGatotKaca_Reconnect>(freeGameInfo));
					
					});
				}

			}

			catch (Exception e)

			{

				Log.Error(e);

			}

		}
		public static async ETTask RequestFreeGameInfo()
		{
			#region 如果是查看历史记录

			if (Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null)
			{
				Game.Scene.GetComponent<SlotsGamePlayBackComponent>().RequestResult();

				return;
			}

			#endregion

			Game.Scene.GetComponent<FUIGatotMainComponent>()?.MsgLoading();
			//获取具体的免费游戏详情

			MP2C_FreeGame_SlotsGatotKaca freeGameInfo = (MP2C_FreeGame_SlotsGatotKaca)await SessionComponent.Instance.Session.Call(new C2MP_FreeGame_SlotsGatotKaca());

			if (freeGameInfo.Error != ErrorCode.ERR_Success)
			{
				Log.Error("MP2C_FreeGame_SlotsGatot：" + freeGameInfo.Error.ToString());
				return;

			}
			// Free-game results go to SetResult with the last argument true, unlike the normal
			// spin path.
			if (freeGameInfo.State == 0)
			{
				Game.Scene.GetComponent<FUIGatotMainComponent>()?.SetResult(freeGameInfo.State, freeGameInfo.FreeGame, freeGameInfo.AwardNoticeId, true);
			}


		}

		/// <summary>
		/// Returns Id - 1 of the first config whose rate equals the bet, e.g. Id 3 gives 2; when
		/// nothing matches it also returns 0, the same as a match on Id 1.
		/// </summary>
		public static int FindTargetIndex(long bet)

		{

			List<Gatot_Configs> gatbo_Configs = Gatot_Define.GetConfigs();

			for (int i = 0; i < gatbo_Configs.Count; i++)

			{

				if (gatbo_Configs[i].rate == bet) return ((int)gatbo_Configs[i].Id - 1);

			}

			return 0;

		}


	}

}
