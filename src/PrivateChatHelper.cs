/*
 * Plain data holders for private and friend chat lists and for timestamped messages. Their
 * constructors create empty lists, so PlayerIds, Msgs and ChatMessage start non-null.
 */
using System.Collections.Generic;

namespace ETHotfix
{
	public class AllPlayerPrivateChat
	{
		public List<long> PlayerIds { get; set; }

		public AllPlayerPrivateChat()
		{
			PlayerIds = new List<long>();
		}
	}

	public class AllFriendChat
	{
		public List<long> PlayerIds { get; set; }

		public AllFriendChat()
		{
			PlayerIds = new List<long>();
		}
	}
	
	public class PlayerPrivateChat
	{
		public long AccountId { get; set; }

		public bool IsHaveNoRead { get; set; }
		
		public List<PrivateChatMessage_TimeStamp> Msgs { get; set; }

		public PlayerPrivateChat()
		{
			Msgs = new List<PrivateChatMessage_TimeStamp>();
			//如果有红包未领取状态,这个状态为true
			IsHaveNoRead = false;
		}
	}

	//储存客户端使用的聊天记录
	public class PrivateChatMessage_TimeStamp
	{
		public long TimeStamp;

		public PrivateChatMessage ChatMessage;

		/// <summary>
		/// The constructor does not set this, so it stays null until something assigns it.
		/// </summary>
		public PrivateChatGiveGiftInfo GiveGiftInfo;

		public PrivateChatMessage_TimeStamp()
		{
			ChatMessage = new PrivateChatMessage();
		}
	}
}
