/*
 * Wraps LanguageComponent lookups for VIP text keys. Each property runs the lookup again on every
 * read, and the method forms pass their arguments as format values.
 */
namespace ETHotfix
{
	public static class VIPLanguageId
	{
		static string GetString(string key, params object[] objs)
		{
			return LanguageComponent.Instance.GetString(key, objs);
		}

		public static string GetVipInfo(string key)
		{
			return GetString(key);
		}

		public static string VIP_Help => GetString("VIP_Help");

		public static string VIP_IconKuang => GetString("VIP_IconKuang");

		public static string VIP_Benefit_1 => GetString("VIP_Benefit_1");

		public static string VIP_Benefit_2 => GetString("VIP_Benefit_2");

		public static string VIP_Benefit_3 => GetString("VIP_Benefit_3");

		public static string VIP_Benefit_4 => GetString("VIP_Benefit_4");

		public static string VIP_Benefit_5 => GetString("VIP_Benefit_5");

		public static string VIP_Benefit_6 => GetString("VIP_Benefit_6");

		public static string VIP_Benefit_7 => GetString("VIP_Benefit_7");

		public static string VIP_Benefit_8 => GetString("VIP_Benefit_8");

		public static string VIP_UnLimited => GetString("VIP_UnLimited");

		public static string VIP_CurrentVIP(int vipLv)
		{
			return GetString("VIP_CurrentVIP", vipLv);
		}

		public static string VIP_UpTip(int vipLv, long exp, int nextVipLv)
		{
			// The exp is turned into a comma-grouped string before it is formatted in, while both
			// levels go in as plain numbers.
			return GetString("VIP_UpTip", vipLv, GoldHelper.ToCommasNumber(exp), nextVipLv);
		}

		public static string VIPUp_Tip(long vipLv)
		{
			return GetString("VIPUp_Tip", vipLv);
		}
	}
}
