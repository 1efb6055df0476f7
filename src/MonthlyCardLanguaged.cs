/*
 * Gives named access to the monthly-card text keys in LanguageComponent. Each property looks its
 * key up again on every read, so the text follows the current language.
 */
namespace ETHotfix
{
	public static class MonthlyCardLanguaged
	{
		private static string GetString(string key, params object[] objs)
		{
			return LanguageComponent.Instance.GetString(key, objs);
		}

		public static string MonthlyCard_1
		{
			get
			{
				return GetString("MonthlyCard_1");
			}
		}

		public static string MonthlyCard_2
		{
			get
			{
				return GetString("MonthlyCard_2");
			}
		}

		public static string MonthlyCard_3
		{
			get
			{
				return GetString("MonthlyCard_3");
			}
		}

		public static string MonthlyCard_Continue
		{
			get
			{
				return GetString("MonthlyCard_Continue");
			}
		}

		public static string WeekCard_Continue
		{
			get
			{
				return GetString("WeekCard_Continue");
			}
		}

		public static string MonthlyCard_MiniMumFund
		{
			get
			{
				return GetString("MonthlyCard_MiniMumFund");
			}
		}

		public static string MonthlyCard_Tip
		{
			get
			{
				return GetString("MonthlyCard_Tip");
			}
		}

		public static string Btn_Open
		{
			get
			{
				return GetString("Btn_Open");
			}
		}

		public static string Open_Tip
		{
			get
			{
				// The property name differs from the key: it reads "MonthlyCard_Open_Tip".
				return GetString("MonthlyCard_Open_Tip");
			}
		}

		public static string GetMonthRemainDay(int day)
		{
			// Negative day counts are clamped to zero, so -2 is passed as 0 to the format string.
			return GetString("MonthlyCard_Remaining", day >= 0 ? day : 0);
		}
	}
}
