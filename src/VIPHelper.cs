/*
 * Derives the VIP level from the user's VipExp by checking it against the VipConfig table. Configs
 * are looked up by level plus one. The helper also computes exp and progress figures and keeps a
 * list of VIP gift bags that can still be claimed, read from a claim bitmask.
 * RequestVIPGiftBagAsync claims one bag from the server, stores the returned bitmask and head
 * frame, rebuilds the list and refreshes the VIP red dots.
 */
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
	public static class VIPHelper
	{
		public static string VipLv => GetVipLv().ToString();

		public static List<int> CanGetVipGiftBagList { get; set; }

		public static long ReliefLimit => GetVipConfig(GetVipLv()).reliefGoldLimit;

		public static void SetCanGetVipGoldList()
		{
			CanGetVipGiftBagList = new List<int>();
			//> 0 存在 可领取
			for (int i = 1; i < 21; i++)
			{
				// Levels 1 to 20 are checked, and a set bit i marks level i as claimed. For
				// example, level 3 with VipGiftBag 2 (bit 1 set) gives the list [2, 3].
				if (GetVipLv() >= i && (UserInfoComponent.Instance.UserInfo.VipGiftBag & 1 << i) == 0)
				{
					CanGetVipGiftBagList.Add(i);
				}
			}
		}

		public static int GetVipLv()
		{
			long vipExp = UserInfoComponent.Instance.UserInfo.VipExp;
			var vipCfg = Game.Scene.GetComponent<ConfigComponent>().GetAll(typeof(VipConfig));
			int result = 1;
			// Scans from the last config backwards and takes the first whose exp is at or below
			// VipExp; this relies on exp rising with position. The Id minus 1 is the level, and
			// with no match the result is 1 - 1 = 0.
			for (int i = vipCfg.Length - 1; i >= 0; i--)
			{
				if ((vipCfg[i] as VipConfig).exp <= vipExp)
				{
					result = (int)vipCfg[i].Id;
					break;
				}
			}
			return result - 1;
		}

		public static VipConfig GetVipConfig(int vipLv)
		{
			// The config Id is level + 1, the inverse of the -1 in GetVipLv.
			return Game.Scene.GetComponent<ConfigComponent>().Get(typeof(VipConfig), vipLv + 1) as VipConfig;
		}

		public static long GetVipUpNeedExp(int VipLv)
		{
			VipConfig vipConfig = GetVipConfig(VipLv);
			return vipConfig.exp - UserInfoComponent.Instance.UserInfo.VipExp;
		}

		public static long GetVipExp(int VipLv)
		{
			VipConfig vipConfig = GetVipConfig(VipLv);
			return vipConfig.exp;
		}

		public static double GetVipProgressValue(int VipLv)
		{
			VipConfig vipConfig = GetVipConfig(VipLv);
			// Gives a percentage of the level's exp, for example VipExp 500 against exp 2000 gives
			// 25.
			return UserInfoComponent.Instance.UserInfo.VipExp * 100f / vipConfig.exp;
		}

		public static double GetMaxVipProgressValue()
		{
			return UserInfoComponent.Instance.UserInfo.VipExp * 100f / 10000000000f;
		}

		public static async ETVoid RequestVIPGiftBagAsync(int vipLv)
		{
			Game.EventSystem.Run("ShowWaitingDefault");
			MH2C_VipGiftBag_Get res = (MH2C_VipGiftBag_Get)await SessionComponent.Instance.Session.Call(new C2MH_VipGiftBag_Get() { Vip = vipLv });
			if (!res.Error.Equals(ErrorCode.ERR_Success))
			{
				Game.EventSystem.Run("HideWaiting");
				Log.Error(string.Format("请求C2MH_VipGiftBag_Get失败：{0}", res.Error));
				return;
			}
			Game.EventSystem.Run("HideWaiting");
			UserInfoComponent.Instance.UserInfo.VipGiftBag = res.VipGiftBag;
			UserInfoComponent.Instance.UserInfo.TotalHeadFrame = res.TotalHeadFrame;
			SetCanGetVipGoldList();
			Game.Scene.GetComponent<FUIVIPComponent>().RefreshRedDot();
			Game.Scene.GetComponent<FUILobbyComponent>()?.RefreshVIPRedDot();
			// A nonzero State shows the failure tip, after the local data and red dots have
			// already been updated.
			if (res.State != 0)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.GetFail);
			}
		}
	}
}
