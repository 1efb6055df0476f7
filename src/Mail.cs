/*
 * Defines four hand-written protobuf messages. One holds a repeated M_Mail list plus error fields,
 * one holds a single M_Mail, one holds a mail id and an Opt code, and one returns a mail id, an
 * M_Rewardss payload and a state plus error fields. In each class WriteTo emits fields in
 * ascending field-number order and skips zero, empty and null values, and CalculateSize sums the
 * same tag and payload bytes. MergeFrom first resets every field and hands nested messages back to
 * MessagePool, then reads tags until ReadTag returns 0. Parser gets its instances from
 * MessagePool.Instance.Fetch, so a parsed object may be a reused one whose old state that reset
 * clears.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	[ETModel.Message(10126)]
	public class G2C_Mail_List : Google.Protobuf.IMessage, IActorResponse, IResponse
	{
		private static readonly MessageParser<G2C_Mail_List> _parser = new MessageParser<G2C_Mail_List>(() => (G2C_Mail_List)MessagePool.Instance.Fetch(typeof(G2C_Mail_List)));
		public static MessageParser<G2C_Mail_List> Parser { get { return _parser; } }

		/// <summary>
		/// Tag 10 is field 1 with wire type 2, so each M_Mail is written as its own tag, length
		/// prefix and body, and each is read back through M_Mail.Parser.
		/// </summary>
		private static readonly FieldCodec<M_Mail> _repeated_mails_codec = FieldCodec.ForMessage(10, M_Mail.Parser);

		private int rpcId_;
		private int error_;
		private string message_ = "";
		/// <summary>
		/// MergeFrom empties this list in place rather than allocating a new one.
		/// </summary>
		private RepeatedField<M_Mail> mails_ = new RepeatedField<M_Mail>();

		public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }
		public int Error { get { return error_; } set { error_ = value; } }
		/// <summary>
		/// CheckNotNull throws ArgumentNullException on null, which keeps message_ non-null so the
		/// Length checks in WriteTo and CalculateSize never dereference null.
		/// </summary>
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }

		public RepeatedField<M_Mail> Mails { get { return mails_; } set { mails_ = value; } }

		public void WriteTo(CodedOutputStream output)
		{
			// Mails come first because field 1 precedes fields 90 to 92. An empty list writes
			// nothing.
			mails_.WriteTo(output, _repeated_mails_codec);
			if (rpcId_ != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(rpcId_);
			}
			if (error_ != 0)
			{
				// 216,5 is the varint of tag 728 (field 91, varint). 226,5 gives 738 (field 92,
				// wire type 2), so WriteString adds a length prefix.
				output.WriteRawTag(216, 5);
				output.WriteInt32(error_);
			}
			if (message_.Length != 0)
			{
				output.WriteRawTag(226, 5);
				output.WriteString(message_);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			// Field numbers above 15 need two-byte tags, hence the 2. For example, rpcId_ = 300
			// costs 2 + 2 = 4 bytes, while a negative Error is sign-extended by ComputeInt32Size
			// to 10 payload bytes.
			if (rpcId_ != 0) size += 2 + CodedOutputStream.ComputeInt32Size(rpcId_);
			if (error_ != 0) size += 2 + CodedOutputStream.ComputeInt32Size(error_);
			if (message_.Length != 0) size += 2 + CodedOutputStream.ComputeStringSize(message_);
			// The sum includes every element's tag and length prefix, matching what mails_.WriteTo
			// emits.
			size += mails_.CalculateSize(_repeated_mails_codec);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// The old elements go back to the pool before Clear, so any M_Mail a caller took from
			// Mails before this call must not be used after it.
			foreach (M_Mail mail in mails_)
			{
				MessagePool.Instance.Recycle(mail);
			}
			mails_.Clear();
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 10:
						// Entries are appended to the list just cleared, so they accumulate across
						// every tag-10 occurrence in the input.
						mails_.AddEntriesFrom(input, _repeated_mails_codec);
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 728:
						Error = input.ReadInt32();
						break;
					case 738:
						Message = input.ReadString();
						break;
					default:
						// Unknown tags are skipped and not kept, so re-serializing drops any field
						// this class does not list.
						input.SkipLastField();
						break;
				}
			}
		}
	}

	[ETModel.Message(10127)]
	public class G2C_Mail_Add : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<G2C_Mail_Add> _parser = new MessageParser<G2C_Mail_Add>(() => (G2C_Mail_Add)MessagePool.Instance.Fetch(typeof(G2C_Mail_Add)));
		public static MessageParser<G2C_Mail_Add> Parser { get { return _parser; } }

		private int rpcId_;
		private long actorId_;
		private M_Mail mail_;

		public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }
		public long ActorId { get { return actorId_; } set { actorId_ = value; } }

		public M_Mail Mail { get { return mail_; } set { mail_ = value; } }

		public void WriteTo(CodedOutputStream output)
		{
			if (mail_ != null)
			{
				output.WriteRawTag(10);
				output.WriteMessage(mail_);
			}
			if (rpcId_ != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(rpcId_);
			}
			if (actorId_ != 0L)
			{
				output.WriteRawTag(240, 5);
				output.WriteInt64(actorId_);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (rpcId_ != 0) size += 2 + CodedOutputStream.ComputeInt32Size(rpcId_);
			if (actorId_ != 0L) size += 2 + CodedOutputStream.ComputeInt64Size(actorId_);
			// The order of terms does not matter here. Tag 10 fits in one byte, and
			// ComputeMessageSize adds the nested length prefix to M_Mail's own size.
			if (mail_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(mail_);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			if (mail_ != null)
			{
				MessagePool.Instance.Recycle(mail_);
			}
			mail_ = null;
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 10:
						// A second tag-10 entry reuses the instance made for the first and reads
						// into it again instead of allocating another M_Mail.
						if (mail_ == null)
						{
							mail_ = new M_Mail();
						}
						input.ReadMessage(mail_);
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 752:
						ActorId = input.ReadInt64();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}

	[ETModel.Message(10128)]
	public class C2G_Mail_Opt : Google.Protobuf.IMessage, IActorRequest
	{
		private static readonly MessageParser<C2G_Mail_Opt> _parser = new MessageParser<C2G_Mail_Opt>(() => (C2G_Mail_Opt)MessagePool.Instance.Fetch(typeof(C2G_Mail_Opt)));
		public static MessageParser<C2G_Mail_Opt> Parser { get { return _parser; } }

		private int rpcId_;
		private long actorId_;
		private long mailId_;
		private int opt_;

		public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }
		public long ActorId { get { return actorId_; } set { actorId_ = value; } }

		public long MailId { get { return mailId_; } set { mailId_ = value; } }
		public int Opt { get { return opt_; } set { opt_ = value; } }

		public void WriteTo(CodedOutputStream output)
		{
			if (mailId_ != 0L)
			{
				// Tags 8 and 16 are fields 1 and 2 as varints, one byte each. That is why
				// CalculateSize adds 1 for them but 2 for fields 90 and 94 (tags 720 and 752).
				output.WriteRawTag(8);
				output.WriteInt64(mailId_);
			}
			if (opt_ != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(opt_);
			}
			if (rpcId_ != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(rpcId_);
			}
			if (actorId_ != 0L)
			{
				output.WriteRawTag(240, 5);
				output.WriteInt64(actorId_);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (rpcId_ != 0) size += 2 + CodedOutputStream.ComputeInt32Size(rpcId_);
			if (actorId_ != 0L) size += 2 + CodedOutputStream.ComputeInt64Size(actorId_);
			if (mailId_ != 0L) size += 1 + CodedOutputStream.ComputeInt64Size(mailId_);
			if (opt_ != 0) size += 1 + CodedOutputStream.ComputeInt32Size(opt_);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			mailId_ = 0L;
			opt_ = 0;
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						MailId = input.ReadInt64();
						break;
					case 16:
						Opt = input.ReadInt32();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 752:
						ActorId = input.ReadInt64();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}

	[ETModel.Message(10129)]
	public class G2C_Mail_Opt : Google.Protobuf.IMessage, IActorResponse
	{
		private static readonly MessageParser<G2C_Mail_Opt> _parser = new MessageParser<G2C_Mail_Opt>(() => (G2C_Mail_Opt)MessagePool.Instance.Fetch(typeof(G2C_Mail_Opt)));
		public static MessageParser<G2C_Mail_Opt> Parser { get { return _parser; } }

		private int rpcId_;
		private int error_;
		private string message_ = "";
		private long mailId_;
		/// <summary>
		/// MergeFrom recycles this nested payload to MessagePool before decoding, so a caller
		/// keeping Rewards past the next decode must not rely on its contents.
		/// </summary>
		private M_Rewardss rewards_;
		private int state_;

		public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }
		public int Error { get { return error_; } set { error_ = value; } }
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }

		public long MailId { get { return mailId_; } set { mailId_ = value; } }
		public M_Rewardss Rewards { get { return rewards_; } set { rewards_ = value; } }
		public int State { get { return state_; } set { state_ = value; } }

		public void WriteTo(CodedOutputStream output)
		{
			if (mailId_ != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(mailId_);
			}
			if (rewards_ != null)
			{
				// Tag 18 is field 2 with wire type 2, and tag 24 is field 3 as a varint. Fields 1
				// to 3 are written before the high-numbered shared fields to keep ascending order.
				output.WriteRawTag(18);
				output.WriteMessage(rewards_);
			}
			if (state_ != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(state_);
			}
			if (rpcId_ != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(rpcId_);
			}
			if (error_ != 0)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt32(error_);
			}
			if (message_.Length != 0)
			{
				output.WriteRawTag(226, 5);
				output.WriteString(message_);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (rpcId_ != 0) size += 2 + CodedOutputStream.ComputeInt32Size(rpcId_);
			if (error_ != 0) size += 2 + CodedOutputStream.ComputeInt32Size(error_);
			if (message_.Length != 0) size += 2 + CodedOutputStream.ComputeStringSize(message_);
			if (mailId_ != 0L) size += 1 + CodedOutputStream.ComputeInt64Size(mailId_);
			// A non-null but empty rewards_ still costs 2 bytes: the one-byte tag plus a zero
			// length prefix.
			if (rewards_ != null) size += 1 + CodedOutputStream.ComputeMessageSize(rewards_);
			if (state_ != 0) size += 1 + CodedOutputStream.ComputeInt32Size(state_);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			mailId_ = 0L;
			if (rewards_ != null)
			{
				MessagePool.Instance.Recycle(rewards_);
			}
			rewards_ = null;
			state_ = 0;
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						MailId = input.ReadInt64();
						break;
					case 18:
						// As with mail_, repeated tag-18 entries are read into the one M_Rewardss
						// instance.
						if (rewards_ == null)
						{
							rewards_ = new M_Rewardss();
						}
						input.ReadMessage(rewards_);
						break;
					case 24:
						State = input.ReadInt32();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 728:
						Error = input.ReadInt32();
						break;
					case 738:
						Message = input.ReadString();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}
}
