/*
 * Localized treasure messages, looked up by key from LanguageComponent on each access.
 * ActivityHelper shows FailCondition when an online reward claim is refused.
 */
using System.Security.Cryptography;
using ETModel;

namespace ETHotfix

{
	public static class TreasureLanguageId
	{
		private static string GetString(string key, params object[] objs)
		{
			return LanguageComponent.Instance.GetString(key, objs);
		}

		public static string ActivityHaveOver => GetString("Treasure_HaveOver");
		
		public static string FailCondition => GetString("Treasure_FailCondition");
	}
}
