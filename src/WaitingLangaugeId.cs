/*
 * Supplies localised login, loading and reconnection texts, each looked up again on every read.
 */
namespace ETHotfix
{
	public static class WaitingLangaugeId
	{
		static string GetString(string key, params object[] objs)
		{
			return LanguageComponent.Instance.GetString(key, objs);
		}

		public static string Login => GetString("Load_Logining");

		public static string Loading => GetString("Load_Loading");

		public static string Reconnection => GetString("Load_Reconnection");
	}
}
