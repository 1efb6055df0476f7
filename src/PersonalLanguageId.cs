/*
 * Localized strings for the personal screen, looked up through LanguageComponent each time a
 * property is read. The VIP label is built locally, so 3 gives "VIP 3".
 */
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// 个人相关语言包
	/// </summary>
	public static class PersonalLanguageId
	{
		private static string GetString(string key, params object[] objs)
		{
			return LanguageComponent.Instance.GetString(key, objs);
		}
		
		public static string NoBind => GetString("Personal_NoBind");
		
		public static string HaveBind => GetString("Personal_HaveBind");
		
		public static string GetPlayerVipLv(int vipLv)
		{
			return "VIP " + vipLv;
		}
	}
}
