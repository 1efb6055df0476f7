/*
 * Client side of gold gifting. Static request methods call the server over the session and push
 * results into the gift windows, and a message handler appends pushed received-gift records.
 * GetGiftList caches received gifts once a type 1 record request has loaded it. The push handler
 * and the operate response update it or its view only when it is non-null. Most requests wrap the
 * call in ShowWaitingDefault and HideWaiting events. On an error code they hide the waiting view,
 * log and return without touching the UI.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[MessageHandler]
	public class G2C_Largess_Received_RecordHandler : AMHandler<G2C_Largess_Received_Record>
	{
		/// <summary>
		/// Only the first record of each push is used, and pushes arriving before the list is
		/// loaded are dropped. The red dot is set on whenever the list holds anything.
		/// </summary>
		protected override ETTask Run(Session session, G2C_Largess_Received_Record message)
		{
			if (GiveGiftHelper.GetGiftList != null)
			{
				GiveGiftHelper.GetGiftList.Add(MessageHelper.Clone<Largess_Record>(message.Records[0]));
				
				Game.Scene.GetComponent<FUIGiveGiftComponent>()?.GetGiftComponent.RefreshGetGiftView();
				Game.Scene.GetComponent<FUIGiveGiftComponent>()?.SetGetGiftRedDot(GiveGiftHelper.GetGiftList.Count>0);
				Game.Scene.GetComponent<RedDotComponent>().RequestRedDot("GiveGift");
			}
			
			return ETTask.CompletedTask;
		}
	}

	public static class GiveGiftHelper
	{
		/// <summary>
		/// Keypad amounts by button index, in ascending order from 100,000,000 to 100,000,000,000.
		/// </summary>
		public static List<long> GiveGiftNumList;
		/// <summary>
		/// The minimum gift, used by RefreshInfo to decide whether any gold is sendable at all.
		/// </summary>
		public static long lowerGiveNum;
		/// <summary>
		/// Cap on one gift's total, checked by the keypad after the sendable and daily checks.
		/// </summary>
		public static long maxGiveGiftNum;
		
		static GiveGiftHelper()
		{
			List<long> temp = new List<long>();
			temp.Add(100000000L);
			temp.Add(500000000L);
			temp.Add(1000000000L);
			temp.Add(2000000000L);
			temp.Add(5000000000L);
			temp.Add(10000000000L);
			temp.Add(100000000000L);
			GiveGiftNumList = temp;
			lowerGiveNum = 100000000L;
			maxGiveGiftNum = 500000000000L;
		}

		public static IList<Largess_Record> GetGiftList { get; set; }


		/// <summary>
		/// State 0 means success. It sets WhetherFirstVerify, which lets the second confirmation
		/// window skip code entry afterwards, stores the new daily remainder and closes both
		/// confirmation windows. Any other state is reported as a wrong pay code.
		/// </summary>
		public static async ETVoid RequestSendAsync(long gold, M_Role_Base_Info info, string passWord)
		{
			Game.EventSystem.Run("ShowWaitingDefault");
			// The recipient id is narrowed from long to int for the request field.
			G2C_Largess_Send g2C_Give_Gift_Send = (G2C_Largess_Send) await SessionComponent.Instance.Session.Call(new C2G_Largess_Send(){Gold = gold, ReceivedId = (int)info.Id, Password = passWord});
			if (!g2C_Give_Gift_Send.Error.Equals(ErrorCode.ERR_Success))
			{
				Game.EventSystem.Run("HideWaiting");
				Log.Error(string.Format("请求G2C_Largess_Send失败：{0}", g2C_Give_Gift_Send.Error));
				return;
			}

			if (g2C_Give_Gift_Send.State == 0)
			{
				UserInfoComponent.Instance.WhetherFirstVerify = true;
				UserInfoComponent.Instance.UserGiveGiftInfo.RemainedGoldNum = g2C_Give_Gift_Send.RemainedGold;
				Game.Scene.GetComponent<FUIGiveGiftComponent>().GiveGiftComponent.SendSuccess(MessageHelper.Clone<M_Role_Base_Info>(info));
				Game.Scene.GetComponent<FUIGiveGiftComponent>().GiveGiftComponent.RefreshInfo();
				Game.Scene.GetComponent<FUIGiveGiftSecondSureComponent>().SendSuccess();
				FUITipComponent.Instance.ShowView(TipLanguageId.GiveGiftSuccess);
			}
			else
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.payCodeWrong);
			}
			Game.EventSystem.Run("HideWaiting");
		}
		
		/// <summary>
		/// Type 1 replaces the cached received-gift list and its red dot. Any other type goes only
		/// to the record view and is not cached.
		/// </summary>
		public static async ETVoid RequestRecordAsync(int type)
		{
			Game.EventSystem.Run("ShowWaitingDefault");
			G2C_Largess_Record g2C_Give_Gift_Record = (G2C_Largess_Record) await SessionComponent.Instance.Session.Call(new C2G_Largess_Record(){Type = type});
			if (!g2C_Give_Gift_Record.Error.Equals(ErrorCode.ERR_Success))
			{
				Game.EventSystem.Run("HideWaiting");
				Log.Error(string.Format("请求G2C_Largess_Record失败：{0}", g2C_Give_Gift_Record.Error));
				return;
			}

			if (g2C_Give_Gift_Record.Type == 1)
			{
				GetGiftList = MessageHelper.Clone<G2C_Largess_Record>(g2C_Give_Gift_Record).Records;
				Game.Scene.GetComponent<FUIGiveGiftComponent>().GetGiftComponent.RefreshGetGiftView();
				Game.Scene.GetComponent<FUIGiveGiftComponent>().SetGetGiftRedDot(GetGiftList.Count>0);
			}
			else
			{
				Game.Scene.GetComponent<FUIGiveGiftComponent>().GiveGiftRecordComponent.RefreshRecordView(MessageHelper.Clone<G2C_Largess_Record>(g2C_Give_Gift_Record).Records);
			}
			
			Game.EventSystem.Run("HideWaiting");
		}
		
		
		public static async ETVoid RequestGetGiveOperateAsync(long recordId, int opt)
		{
			Game.EventSystem.Run("ShowWaitingDefault");
			G2C_Largess_Opt g2C_Give_Gift_Opt = (G2C_Largess_Opt) await SessionComponent.Instance.Session.Call(new C2G_Largess_Opt(){RecordId = recordId, Opt = opt});
			if (!g2C_Give_Gift_Opt.Error.Equals(ErrorCode.ERR_Success))
			{
				Game.EventSystem.Run("HideWaiting");
				Log.Error(string.Format("请求G2C_Largess_Opt失败：{0}", g2C_Give_Gift_Opt.Error));
				return;
			}

			// The received list is refreshed only when it has been loaded and the gift window
			// exists.
			if (GetGiftList != null && Game.Scene.GetComponent<FUIGiveGiftComponent>() != null)
			{
				Game.Scene.GetComponent<FUIGiveGiftComponent>().GetGiftComponent.RefreshListData(g2C_Give_Gift_Opt.Record);
			}

			// State 1 is reported as refused, 2 as already claimed, and 4 or 5 as expired. Other
			// states show no tip.
			if (g2C_Give_Gift_Opt.State == 1)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.HaveRefuse);
			}
			else if(g2C_Give_Gift_Opt.State == 2)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.HaveGet);
			}
			else if (g2C_Give_Gift_Opt.State == 4 || g2C_Give_Gift_Opt.State == 5)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.HavePastTime);
			}

			if (g2C_Give_Gift_Opt.Opt == 1)
			{
				//拒绝
				Game.EventSystem.Run("RefuseGiveGift", recordId, g2C_Give_Gift_Opt.State, g2C_Give_Gift_Opt.Record.SenderInfo.Id);
			}

			// A claim with state 0 shows the rewards first. The accept event fires for every
			// state, so listeners must check the state.
			if (g2C_Give_Gift_Opt.Opt == 2)
			{
				//领取
				if (g2C_Give_Gift_Opt.State == 0)
				{
					Game.EventSystem.Run("ShowView_Award", g2C_Give_Gift_Opt.Rewards);
				}
				Game.EventSystem.Run("AcceptGiveGift", recordId, g2C_Give_Gift_Opt.State, g2C_Give_Gift_Opt.Record.SenderInfo.Id);
			}
			
			Game.EventSystem.Run("HideWaiting");
		}


		/// <summary>
		/// Fills gift info from the cached lobby-entry query without a request. The poundage
		/// becomes the per-mille fee that RefreshInfo reads.
		/// </summary>
		public static void RequestPlayerInfo_EnterLobby()
		{
			MH2C_EnterLobby_Query m2C_HttpGetPlayerInfo = UserInfoComponent.Instance.EnterLobbyQuery;
			UserInfoComponent.Instance.UserGiveGiftInfo = new UserGiveGiftInfo()
			{ 
				ServiceCharge = m2C_HttpGetPlayerInfo.LargessPoundage,
				RemainedGoldNum = m2C_HttpGetPlayerInfo.LargessRemainedGold
			};
		}


		/// <summary>
		/// No waiting view is shown here, although HideWaiting still runs on error. On success the
		/// server values replace the gift info built at lobby entry.
		/// </summary>
		public static async ETVoid RequestPlayerInfoAsync()
		{
			G2C_Largess_Info g2C_Give_Gift_Info = (G2C_Largess_Info) await SessionComponent.Instance.Session.Call(new C2G_Largess_Info());
			if (!g2C_Give_Gift_Info.Error.Equals(ErrorCode.ERR_Success))
			{
				Game.EventSystem.Run("HideWaiting");
				Log.Error("请求G2C_Largess_Info失败", g2C_Give_Gift_Info.Error);
				return;
			}
			UserInfoComponent.Instance.UserGiveGiftInfo = new UserGiveGiftInfo()
			{ 
				ServiceCharge = g2C_Give_Gift_Info.Poundage,
				RemainedGoldNum = g2C_Give_Gift_Info.RemainedGold
			};
		}


		public static async ETVoid RequestSearchPlayerAsync(long accountId)
		{
			Game.EventSystem.Run("ShowWaitingDefault");
			MH2C_RoleInfo_Get m2C_Player_Search = (MH2C_RoleInfo_Get) await SessionComponent.Instance.Session.Call(new C2MH_RoleInfo_Get() { AccountId = accountId});

			if (!m2C_Player_Search.Error.Equals(ErrorCode.ERR_Success))
			{
				Game.EventSystem.Run("HideWaiting");
				Log.Error(string.Format("请求C2MH_Player_Search失败：{0}", m2C_Player_Search.Error));
				return;
			}

			// A null Info means no such account, which is shown as a tip rather than logged.
			if (m2C_Player_Search.Info != null)
			{
				Game.Scene.GetComponent<FUIGiveGiftComponent>().GiveGiftComponent.SetSearchPlayer(MessageHelper.Clone<M_Role_Base_Info>(m2C_Player_Search.Info.BaseInfo));
			}
			else
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.SearchPlayerNoExist);
			}
			
			Game.EventSystem.Run("HideWaiting");
		}
		
		public static async ETVoid RequestHistoryAsync()
		{
			Game.EventSystem.Run("ShowWaitingDefault");
			G2C_Largess_History g2C_HttpGetPlayerInfo = (G2C_Largess_History) await SessionComponent.Instance.Session.Call(new C2G_Largess_History());
			if (!g2C_HttpGetPlayerInfo.Error.Equals(ErrorCode.ERR_Success))
			{
				Game.EventSystem.Run("HideWaiting");
				Log.Error("请求G2C_Largess_History失败", g2C_HttpGetPlayerInfo.Error);
				return;
			}

			// The history list is passed straight to the gift view without being copied.
			Game.Scene.GetComponent<FUIGiveGiftComponent>().GiveGiftComponent.SetPlayeList(g2C_HttpGetPlayerInfo.Historys);
			Game.EventSystem.Run("HideWaiting");
		}
	}
}
