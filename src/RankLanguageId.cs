/*
 * Builds localized rank strings from language keys and passes format arguments through.
 */
namespace ETHotfix
{
	public static class RankLanguageId
	{
		private static string GetString(string key, params object[] objs)
		{
			return LanguageComponent.Instance.GetString(key, objs);
		}
		public static string SignatureIsNull { get { return GetString("Rank_SignatureIsNull"); } }
		public static string GetActivityName(int type)
		{
			// The key is the prefix plus the number, e.g. type 3 reads "Rank_ActivityType_3".
			return GetString("Rank_ActivityType_" + type);
		}
		public static string GetActivityTime(string year, string month, string day)
		{
			return GetString("Rank_ActivityTimeFormat", year, month, day);
		}
	}
}
