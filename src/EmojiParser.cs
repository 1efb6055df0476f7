using System.Text.RegularExpressions;
using FairyGUI;

namespace ETHotfix
{
	/// <summary>
	/// Turns the emoji markers the chat input writes ("[:name]", FUIChatComponent.OnClickEmoji) into
	/// image tags for the rich text fields; a marker with no picture of that name in the Chat
	/// package stays as it is.
	/// </summary>
	public class EmojiParser
	{
		private static EmojiParser instance;

		private static readonly Regex marker = new Regex(@"\[:([^\]]+)\]");

		public static EmojiParser inst => instance ?? (instance = new EmojiParser());

		public string Parse(string text)
		{
			return text == null ? null : marker.Replace(text, m =>
			{
				string url = UIPackage.GetItemURL("Chat", m.Groups[1].Value);
				return url == null ? m.Value : $"<img src='{url}'/>";
			});
		}
	}
}
