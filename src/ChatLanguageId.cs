/*
 * Localized chat strings, looked up again through LanguageComponent on every read rather than
 * cached. Msg and ByteLimit pass their arguments to that lookup for the key's format.
 */
namespace ETHotfix
{
	public static class ChatLanguageId
	{
		private static string GetString(string key,params object[] objs)
		{
			return LanguageComponent.Instance.GetString(key,objs);
		}
		
		public static string SendIsNull => GetString("Tip_SendCantNull");
		
		public static string SendIsHaveMaskWord => GetString("Tip_SendCantainMaskWord");

		public static string HaveNewRedPacker => GetString("Chat_GetRedPacker");

		public static string HaveNewGiveGift => GetString("Chat_GetGiveGift");
		
		public static string RedPackerTip => GetString("Chat_RedPackerTip");
		
		public static string Msg(string name, string content) => GetString("Chat_MsgFromat", name, content);
		
		public static string ByteLimit(int count) => GetString("Tip_ChatInputByteLimit", count);
	}
}
