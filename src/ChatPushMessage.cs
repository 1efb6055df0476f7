/*
 * Chat push messages in the same hand-written protobuf form, each holding an id in field 1, an
 * embedded chat message in field 2 and the ActorId in field 93. The nested message is written with
 * tag 18 (field 2, length-delimited) only when it is not null, and CalculateSize counts it with
 * ComputeMessageSize, which includes its length prefix. MergeFrom drops the old nested object and
 * builds a fresh one when field 2 arrives, so a message without it reads back with Message null.
 */
using ETModel;
using Google.Protobuf;

namespace ETHotfix
{
	/// <summary>
	/// A private chat message (with a gift, when it tells of one) pushed to both players of the
	/// conversation; AccountId is the other player of it, seen from the one it is pushed to.
	/// </summary>
	[ETModel.Message(11100)]
	public class CHAT2C_PrivateChatMessage : Google.Protobuf.IMessage, IActorMessage
	{
		/// <summary>
		/// Instances come from MessagePool.Instance.Fetch, so MergeFrom resets all three fields
		/// before reading.
		/// </summary>
		private static readonly MessageParser<CHAT2C_PrivateChatMessage> _parser = new MessageParser<CHAT2C_PrivateChatMessage>(() => (CHAT2C_PrivateChatMessage)MessagePool.Instance.Fetch(typeof(CHAT2C_PrivateChatMessage)));
		public static MessageParser<CHAT2C_PrivateChatMessage> Parser { get { return _parser; } }

		private long actorId_;
		public long ActorId
		{
			get { return actorId_; }
			set { actorId_ = value; }
		}

		private long accountId_;
		public long AccountId
		{
			get { return accountId_; }
			set { accountId_ = value; }
		}

		private M_PrivateChatMessage message_;
		public M_PrivateChatMessage Message
		{
			get { return message_; }
			set { message_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (AccountId != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(AccountId);
			}
			// The check is on the field, not its contents: a present Message is always written,
			// and one whose own size is 0 still costs the tag and a zero length, 2 bytes.
			if (message_ != null)
			{
				output.WriteRawTag(18);
				output.WriteMessage(Message);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (AccountId != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(AccountId);
			}
			if (message_ != null)
			{
				size += 1 + CodedOutputStream.ComputeMessageSize(Message);
			}
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			accountId_ = 0L;
			// Setting message_ to null first makes case 18 create a new M_PrivateChatMessage, so a
			// fetched instance never reads new chat text into an older nested object; without
			// field 2, Message stays null and callers must check it.
			message_ = null;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						AccountId = input.ReadInt64();
						break;
					case 18:
						// If field 2 appears twice in one stream, the second ReadMessage goes into
						// the object created for the first.
						if (message_ == null)
						{
							message_ = new M_PrivateChatMessage();
						}
						input.ReadMessage(message_);
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	/// <summary>
	/// A chat message of the table the player sits at (the room tab), pushed to the players there.
	/// </summary>
	[ETModel.Message(11101)]
	public class CHAT2C_TableChatMessage : Google.Protobuf.IMessage, IActorMessage
	{
		/// <summary>
		/// Same layout as CHAT2C_PrivateChatMessage, with TableId in field 1 and an
		/// M_ChatMessage_TimeStamp in field 2.
		/// </summary>
		private static readonly MessageParser<CHAT2C_TableChatMessage> _parser = new MessageParser<CHAT2C_TableChatMessage>(() => (CHAT2C_TableChatMessage)MessagePool.Instance.Fetch(typeof(CHAT2C_TableChatMessage)));
		public static MessageParser<CHAT2C_TableChatMessage> Parser { get { return _parser; } }

		private long actorId_;
		public long ActorId
		{
			get { return actorId_; }
			set { actorId_ = value; }
		}

		private long tableId_;
		public long TableId
		{
			get { return tableId_; }
			set { tableId_ = value; }
		}

		private M_ChatMessage_TimeStamp message_;
		public M_ChatMessage_TimeStamp Message
		{
			get { return message_; }
			set { message_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (TableId != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(TableId);
			}
			if (message_ != null)
			{
				output.WriteRawTag(18);
				output.WriteMessage(Message);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (TableId != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(TableId);
			}
			if (message_ != null)
			{
				size += 1 + CodedOutputStream.ComputeMessageSize(Message);
			}
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			tableId_ = 0L;
			// Reset like the private message: Message is null until field 2 is read.
			message_ = null;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						TableId = input.ReadInt64();
						break;
					case 18:
						if (message_ == null)
						{
							message_ = new M_ChatMessage_TimeStamp();
						}
						input.ReadMessage(message_);
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}
}
