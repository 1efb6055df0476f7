/*
 * Defines the hand-written protobuf messages for a red packet exchange: send, open and look
 * requests with their responses, plus M_RedPacket_Info and M_RedPacket_Role_Info. The open and
 * look responses nest an M_RedPacket_Info as field 2, and that record holds a repeated list of
 * M_RedPacket_Role_Info. In each class, CalculateSize and WriteTo leave out zero, empty and null
 * fields. MergeFrom first resets every field and returns nested messages to MessagePool, then
 * reads tags until the input ends. Parsers create instances through MessagePool.Instance.Fetch.
 * RpcId, ActorId, Error and Message use field numbers 90 to 92.
 */
namespace ETHotfix
{
	/// <summary>
	/// Tags the type with message id 10301. Across this document the classes use ids 10300 through
	/// 10308, one id per class.
	/// </summary>
	[ETModel.MessageAttribute((ushort) (10301))]
	public class M_RedPacket_Role_Info : Google.Protobuf.IMessage
	{
		/// <summary>
		/// Nested field 1. Null means absent, and both WriteTo and CalculateSize skip the field in
		/// that case.
		/// </summary>
		private M_ChatUser_Info info_;
		private long redPacketGold_;
		public static Google.Protobuf.MessageParser<M_RedPacket_Role_Info> Parser
		{
			get
			{
				return _parser;
			}
		}

		public M_ChatUser_Info Info
		{
			get
			{
				return info_;
			}
			set
			{
				info_ = value;
			}
		}
		public long RedPacketGold
		{
			get
			{
				return redPacketGold_;
			}
			set
			{
				redPacketGold_ = value;
			}
		}
		/// <summary>
		/// Protobuf builds each tag as field number × 8 + wire type. Tag 10 is field 1 as a
		/// length-delimited message, and tag 16 is field 2 as a varint.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (info_ != null)
			{
				output.WriteRawTag(10);
				output.WriteMessage(Info);
			}
			// Zero is the proto3 default and is not written. A gold value of 0 still reads back as
			// 0, because MergeFrom resets redPacketGold_ to 0 before reading.
			if (RedPacketGold != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt64(RedPacketGold);
			}
		}

		/// <summary>
		/// The total must match what WriteTo emits: one tag byte plus the payload for each present
		/// field. For example, RedPacketGold = 300 is a two-byte varint, so it adds 1 + 2 = 3. A
		/// negative value takes ten varint bytes, so it adds 11.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (info_ != null)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Info);
			}
			if (RedPacketGold != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(RedPacketGold);
			}
			return size;
		}
		
		/// <summary>
		/// Standard protobuf merging keeps existing values, but this method clears them first. A
		/// pooled instance reused for a new decode therefore keeps nothing from its last use.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// The old nested message is passed to the pool before the reference is dropped. Code
			// that kept the previous Info should not rely on it after this call.
			if (info_ != null)
			{
				MessagePool.Instance.Recycle(info_);
			}
			info_ = null;
			redPacketGold_ = 0L;
			uint tag;
			// ReadTag returns 0 at the end of the stream or of the enclosing length-limited
			// message, and that ends the loop.
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					// Tags not listed below are consumed by SkipLastField and dropped. Re-encoding
					// this message therefore does not carry them along.
					default:
						input.SkipLastField();
						break;
					case 10:
						{
							// If field 1 appears more than once in the same input, later
							// occurrences merge into the instance created here instead of
							// replacing it. That instance is made with new, not fetched from the
							// pool.
							if (info_ == null)
							{
								info_ = new M_ChatUser_Info();
							}
							input.ReadMessage(info_);
							break;
						}
					case 16:
						{
							RedPacketGold = input.ReadInt64();
							break;
						}
				}
			}
		}
		public M_RedPacket_Role_Info() { }
		/// <summary>
		/// The parser's factory fetches from MessagePool, so ParseFrom returns pooled instances.
		/// The reset at the start of MergeFrom makes their earlier contents irrelevant.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<M_RedPacket_Role_Info> _parser = new Google.Protobuf.MessageParser<M_RedPacket_Role_Info>(() => (M_RedPacket_Role_Info) MessagePool.Instance.Fetch(typeof (M_RedPacket_Role_Info)));	}
}

namespace ETHotfix
{
	/// <summary>
	/// Request carrying Description (field 1), Count (field 2) and Gold (field 3). Like every
	/// request class in this document, it also carries RpcId and ActorId as fields 90 and 91.
	/// </summary>
	[ETModel.MessageAttribute((ushort) (10302))]
	public class C2CHAT_RedPacket_Send : Google.Protobuf.IMessage, IActorChatRequest
	{
		private int rpcId_;
		private long actorId_;
		/// <summary>
		/// Starts as the empty string, never null, so the Length checks in WriteTo and
		/// CalculateSize never dereference null.
		/// </summary>
		private string description_ = "";
		private int count_;
		private long gold_;
		public static Google.Protobuf.MessageParser<C2CHAT_RedPacket_Send> Parser
		{
			get
			{
				return _parser;
			}
		}
		
		public int RpcId
		{
			get
			{
				return rpcId_;
			}
			set
			{
				rpcId_ = value;
			}
		}
		public long ActorId
		{
			get
			{
				return actorId_;
			}
			set
			{
				actorId_ = value;
			}
		}
		public string Description
		{
			get
			{
				return description_;
			}
			set
			{
				// CheckNotNull throws ArgumentNullException for null, which keeps the non-null
				// rule that the Length checks rely on. To clear the value, assign "" instead.
				description_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}
		public int Count
		{
			get
			{
				return count_;
			}
			set
			{
				count_ = value;
			}
		}
		public long Gold
		{
			get
			{
				return gold_;
			}
			set
			{
				gold_ = value;
			}
		}
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (Description.Length != 0)
			{
				output.WriteRawTag(10);
				output.WriteString(Description);
			}
			if (Count != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Count);
			}
			if (Gold != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt64(Gold);
			}
			// RpcId is field 90 with varint tag 720. Since 720 = 5 × 128 + 80, the low group 80
			// with the continuation bit becomes 208, followed by 5. This two-byte tag is why
			// CalculateSize adds 2 for RpcId instead of 1.
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			// ActorId is field 91 with tag 728 (5 × 128 + 88), written as the bytes 216 and 5.
			if (ActorId != 0)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt64(ActorId);
			}
		}

		/// <summary>
		/// Fields are summed in a different order from WriteTo, which is fine because the total
		/// does not depend on order. The constants 1 and 2 are tag lengths and must change if a
		/// field number moves across the 15/16 boundary.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (Description.Length != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Description);
			}
			if (Count != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Count);
			}
			if (Gold != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Gold);
			}
			return size;
		}
		
		/// <summary>
		/// All five fields are reset before reading, so absent fields read back as 0 or "". This
		/// matches exactly what WriteTo leaves out.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			description_ = "";
			count_ = 0;
			gold_ = 0L;
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 10:
						{
							Description = input.ReadString();
							break;
						}
					case 16:
						{
							Count = input.ReadInt32();
							break;
						}
					case 24:
						{
							Gold = input.ReadInt64();
							break;
						}
					// 720 and 728 are the two-byte tags from WriteTo decoded to their uint values.
					// These case labels must change together with the WriteRawTag bytes.
					case 720:
						{
							RpcId = input.ReadInt32();
							break;
						}
					case 728:
						{
							ActorId = input.ReadInt64();
							break;
						}
				}
			}
		}
		public C2CHAT_RedPacket_Send() { }
		private static readonly Google.Protobuf.MessageParser<C2CHAT_RedPacket_Send> _parser = new Google.Protobuf.MessageParser<C2CHAT_RedPacket_Send>(() => (C2CHAT_RedPacket_Send) MessagePool.Instance.Fetch(typeof (C2CHAT_RedPacket_Send)));	}
}

namespace ETHotfix
{
	/// <summary>
	/// Response carrying State (field 1) plus RpcId, Error and Message as fields 90, 91 and 92.
	/// </summary>
	[ETModel.MessageAttribute((ushort) (10303))]
	public class CHAT2C_RedPacket_Send : Google.Protobuf.IMessage, IActorChatResponse
	{
		private int rpcId_;
		private int error_;
		private string message_ = "";
		private int state_;
		public static Google.Protobuf.MessageParser<CHAT2C_RedPacket_Send> Parser
		{
			get
			{
				return _parser;
			}
		}
		
		public int RpcId
		{
			get
			{
				return rpcId_;
			}
			set
			{
				rpcId_ = value;
			}
		}
		public int Error
		{
			get
			{
				return error_;
			}
			set
			{
				error_ = value;
			}
		}
		public string Message
		{
			get
			{
				return message_;
			}
			set
			{
				message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}
		public int State
		{
			get
			{
				return state_;
			}
			set
			{
				state_ = value;
			}
		}
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// State = 1 encodes as the bytes 8, 1, and State = 0 writes nothing.
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (Error != 0)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt32(Error);
			}
			// Message is field 92 as a length-delimited string (tag 738), written as 226, 5
			// followed by the length and UTF-8 bytes. An empty string is omitted.
			if (Message.Length != 0)
			{
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
		}

		/// <summary>
		/// For example, RpcId = 5 with State = 1 gives 2 + 1 plus 1 + 1, for a total of 5 bytes.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
			}
			if (State != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(State);
			}
			return size;
		}
		
		/// <summary>
		/// Message is reset to "" rather than null, because the setter rejects null and the write
		/// path reads its Length.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			state_ = 0;
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						{
							State = input.ReadInt32();
							break;
						}
					case 720:
						{
							RpcId = input.ReadInt32();
							break;
						}
					case 728:
						{
							Error = input.ReadInt32();
							break;
						}
					case 738:
						{
							Message = input.ReadString();
							break;
						}
				}
			}
		}
		public CHAT2C_RedPacket_Send() { }
		private static readonly Google.Protobuf.MessageParser<CHAT2C_RedPacket_Send> _parser = new Google.Protobuf.MessageParser<CHAT2C_RedPacket_Send>(() => (CHAT2C_RedPacket_Send) MessagePool.Instance.Fetch(typeof (CHAT2C_RedPacket_Send)));	}
}

namespace ETHotfix
{
	/// <summary>
	/// Record nested as field 2 of the open and look responses. It holds Id, Description, total and
	/// remaining counts and gold, an optional Sender (field 7) and a repeated list of
	/// M_RedPacket_Role_Info (field 8).
	/// </summary>
	[ETModel.MessageAttribute((ushort) (10304))]
	public class M_RedPacket_Info : Google.Protobuf.IMessage, IMessage
	{
		private long id_;
		private string description_ = "";
		private int totalCount_;
		private int remainingCount_;
		private long totalGold_;
		private long remainingGold_;
		private M_ChatUser_Info sender_;
		public static Google.Protobuf.MessageParser<M_RedPacket_Info> Parser
		{
			get
			{
				return _parser;
			}
		}
		
		public long Id
		{
			get
			{
				return id_;
			}
			set
			{
				id_ = value;
			}
		}
		public string Description
		{
			get
			{
				return description_;
			}
			set
			{
				description_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}
		public int TotalCount
		{
			get
			{
				return totalCount_;
			}
			set
			{
				totalCount_ = value;
			}
		}
		public int RemainingCount
		{
			get
			{
				return remainingCount_;
			}
			set
			{
				remainingCount_ = value;
			}
		}
		public long TotalGold
		{
			get
			{
				return totalGold_;
			}
			set
			{
				totalGold_ = value;
			}
		}
		public long RemainingGold
		{
			get
			{
				return remainingGold_;
			}
			set
			{
				remainingGold_ = value;
			}
		}
		public M_ChatUser_Info Sender
		{
			get
			{
				return sender_;
			}
			set
			{
				sender_ = value;
			}
		}
		/// <summary>
		/// The setter accepts whatever list is assigned. Keep it non-null, because WriteTo,
		/// CalculateSize and MergeFrom all use infos_ without a null check.
		/// </summary>
		public Google.Protobuf.Collections.RepeatedField<M_RedPacket_Role_Info> Infos
		{
			get
			{
				return infos_;
			}
			set
			{
				infos_ = value;
			}
		}
		private Google.Protobuf.Collections.RepeatedField<M_RedPacket_Role_Info> infos_ = new Google.Protobuf.Collections.RepeatedField<M_RedPacket_Role_Info>();

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (Id != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt64(Id);
			}
			if (Description.Length != 0)
			{
				output.WriteRawTag(18);
				output.WriteString(Description);
			}
			if (TotalCount != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(TotalCount);
			}
			if (RemainingCount != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(RemainingCount);
			}
			if (TotalGold != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt64(TotalGold);
			}
			if (RemainingGold != 0)
			{
				output.WriteRawTag(48);
				output.WriteInt64(RemainingGold);
			}
			if (sender_ != null)
			{
				output.WriteRawTag(58);
				output.WriteMessage(Sender);
			}
			// Each element is written as tag 66 (field 8, length-delimited) followed by its length
			// and body. An empty list writes nothing.
			infos_.WriteTo(output, _repeated_infos_codec);
		}

		public int CalculateSize()
		{
			int size = 0;
			if (Id != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Id);
			}
			if (Description.Length != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Description);
			}
			if (TotalCount != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(TotalCount);
			}
			if (RemainingCount != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RemainingCount);
			}
			if (TotalGold != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(TotalGold);
			}
			if (RemainingGold != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(RemainingGold);
			}
			if (sender_ != null)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Sender);
			}
			// The codec counts one tag byte and a length prefix per element. An empty list adds 0.
			size += infos_.CalculateSize(_repeated_infos_codec);
			return size;
		}
		
		/// <summary>
		/// Scalars are reset first, then Sender, then every list element is recycled, so the
		/// instance starts empty before any tag is read.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			id_ = 0L;
			description_ = "";
			totalCount_ = 0;
			remainingCount_ = 0;
			totalGold_ = 0L;
			remainingGold_ = 0L;
			if (sender_ != null)
			{
				MessagePool.Instance.Recycle(sender_);
			}
			sender_ = null;
			// Every element goes back to the pool before Clear. The same element objects should
			// not be held elsewhere once this runs.
			for (int i = 0; i < infos_.Count; i++)
			{
				MessagePool.Instance.Recycle(infos_[i]);
			}
			this.infos_.Clear();
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						{
							Id = input.ReadInt64();
							break;
						}
					case 18:
						{
							Description = input.ReadString();
							break;
						}
					case 24:
						{
							TotalCount = input.ReadInt32();
							break;
						}
					case 32:
						{
							RemainingCount = input.ReadInt32();
							break;
						}
					case 40:
						{
							TotalGold = input.ReadInt64();
							break;
						}
					case 48:
						{
							RemainingGold = input.ReadInt64();
							break;
						}
					// Sender is field 7 with tag 58. A second occurrence merges into the instance
					// created on the first one.
					case 58:
						{
							if (sender_ == null)
							{
								sender_ = new M_ChatUser_Info();
							}
							input.ReadMessage(sender_);
							break;
						}
					// Each tag 66 occurrence appends one entry parsed by
					// M_RedPacket_Role_Info.Parser, so the entries come from that parser's pooled
					// factory.
					case 66:
						{
							this.infos_.AddEntriesFrom(input, _repeated_infos_codec);
							break;
						}
				}
			}
		}
		public M_RedPacket_Info() { }
		private static readonly Google.Protobuf.MessageParser<M_RedPacket_Info> _parser = new Google.Protobuf.MessageParser<M_RedPacket_Info>(() => (M_RedPacket_Info) MessagePool.Instance.Fetch(typeof (M_RedPacket_Info)));
		/// <summary>
		/// 66U must equal the case 66 label in MergeFrom. If one changes without the other, list
		/// entries would be skipped as unknown tags.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<M_RedPacket_Role_Info> _repeated_infos_codec = Google.Protobuf.FieldCodec.ForMessage(66U, M_RedPacket_Role_Info.Parser);
	}
}

namespace ETHotfix
{
	/// <summary>
	/// Request naming one red packet by Id (field 1), plus RpcId and ActorId as fields 90 and 91.
	/// </summary>
	[ETModel.MessageAttribute((ushort) (10305))]
	public class C2CHAT_RedPacket_Open : Google.Protobuf.IMessage, IActorChatRequest
	{
		private int rpcId_;
		private long actorId_;
		private long id_;
		public static Google.Protobuf.MessageParser<C2CHAT_RedPacket_Open> Parser
		{
			get
			{
				return _parser;
			}
		}
		
		public int RpcId
		{
			get
			{
				return rpcId_;
			}
			set
			{
				rpcId_ = value;
			}
		}
		public long ActorId
		{
			get
			{
				return actorId_;
			}
			set
			{
				actorId_ = value;
			}
		}
		public long Id
		{
			get
			{
				return id_;
			}
			set
			{
				id_ = value;
			}
		}
		/// <summary>
		/// An Id of 0 is not written and reads back as 0, so a zero Id cannot be told apart from an
		/// unset one.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (Id != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt64(Id);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (Id != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Id);
			}
			return size;
		}
		
		/// <summary>
		/// All three fields are reset first, so a pooled instance carries over no earlier Id.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			id_ = 0L;
			rpcId_ = 0;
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
						{
							Id = input.ReadInt64();
							break;
						}
					case 720:
						{
							RpcId = input.ReadInt32();
							break;
						}
					case 728:
						{
							ActorId = input.ReadInt64();
							break;
						}
				}
			}
		}
		public C2CHAT_RedPacket_Open() { }
		private static readonly Google.Protobuf.MessageParser<C2CHAT_RedPacket_Open> _parser = new Google.Protobuf.MessageParser<C2CHAT_RedPacket_Open>(() => (C2CHAT_RedPacket_Open) MessagePool.Instance.Fetch(typeof (C2CHAT_RedPacket_Open)));	}
}

namespace ETHotfix
{
	/// <summary>
	/// Response that adds an optional M_RedPacket_Info as field 2 to State and the RpcId, Error and
	/// Message fields.
	/// </summary>
	[ETModel.MessageAttribute((ushort) (10306))]
	public class CHAT2C_RedPacket_Open : Google.Protobuf.IMessage, IActorChatResponse
	{
		private int rpcId_;
		private int error_;
		private string message_ = "";
		private int state_;
		private M_RedPacket_Info info_;
		public static Google.Protobuf.MessageParser<CHAT2C_RedPacket_Open> Parser
		{
			get
			{
				return _parser;
			}
		}
		
		public int RpcId
		{
			get
			{
				return rpcId_;
			}
			set
			{
				rpcId_ = value;
			}
		}
		public int Error
		{
			get
			{
				return error_;
			}
			set
			{
				error_ = value;
			}
		}
		public string Message
		{
			get
			{
				return message_;
			}
			set
			{
				message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}
		public int State
		{
			get
			{
				return state_;
			}
			set
			{
				state_ = value;
			}
		}
		public M_RedPacket_Info Info
		{
			get
			{
				return info_;
			}
			set
			{
				info_ = value;
			}
		}
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			// Info is written only when non-null, as tag 18 followed by the nested message's
			// length and bytes.
			if (info_ != null)
			{
				output.WriteRawTag(18);
				output.WriteMessage(Info);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (Error != 0)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt32(Error);
			}
			if (Message.Length != 0)
			{
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
			}
			if (State != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(State);
			}
			// ComputeMessageSize includes the nested length prefix, so the 1 added here is only
			// the tag byte.
			if (info_ != null)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Info);
			}
			return size;
		}
		
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			state_ = 0;
			// Only this outer reference is passed to Recycle. Its Sender and Infos stay attached
			// to the recycled object.
			if (info_ != null)
			{
				MessagePool.Instance.Recycle(info_);
			}
			info_ = null;
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						{
							State = input.ReadInt32();
							break;
						}
					// A response without field 2 leaves Info null, so readers must check for null
					// before using it.
					case 18:
						{
							if (info_ == null)
							{
								info_ = new M_RedPacket_Info();
							}
							input.ReadMessage(info_);
							break;
						}
					case 720:
						{
							RpcId = input.ReadInt32();
							break;
						}
					case 728:
						{
							Error = input.ReadInt32();
							break;
						}
					case 738:
						{
							Message = input.ReadString();
							break;
						}
				}
			}
		}
		public CHAT2C_RedPacket_Open() { }
		private static readonly Google.Protobuf.MessageParser<CHAT2C_RedPacket_Open> _parser = new Google.Protobuf.MessageParser<CHAT2C_RedPacket_Open>(() => (CHAT2C_RedPacket_Open) MessagePool.Instance.Fetch(typeof (CHAT2C_RedPacket_Open)));	}
}

namespace ETHotfix
{
	/// <summary>
	/// Same fields and tags as the open request: Id as field 1, with RpcId and ActorId at 90 and
	/// 91. Only the type and its id 10307 differ.
	/// </summary>
	[ETModel.MessageAttribute((ushort) (10307))]
	public class C2CHAT_RedPacket_Look : Google.Protobuf.IMessage, IActorChatRequest
	{
		private int rpcId_;
		private long actorId_;
		private long id_;
		public static Google.Protobuf.MessageParser<C2CHAT_RedPacket_Look> Parser
		{
			get
			{
				return _parser;
			}
		}
		
		public int RpcId
		{
			get
			{
				return rpcId_;
			}
			set
			{
				rpcId_ = value;
			}
		}
		public long ActorId
		{
			get
			{
				return actorId_;
			}
			set
			{
				actorId_ = value;
			}
		}
		public long Id
		{
			get
			{
				return id_;
			}
			set
			{
				id_ = value;
			}
		}
		/// <summary>
		/// Id goes first on the wire, then the two-byte-tag fields. MergeFrom accepts the fields in
		/// any order.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (Id != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt64(Id);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (Id != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Id);
			}
			return size;
		}
		
		/// <summary>
		/// Resetting before the loop matters for pooled reuse: a stream without field 1 yields Id
		/// 0, not a stale id.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			id_ = 0L;
			rpcId_ = 0;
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
						{
							Id = input.ReadInt64();
							break;
						}
					case 720:
						{
							RpcId = input.ReadInt32();
							break;
						}
					case 728:
						{
							ActorId = input.ReadInt64();
							break;
						}
				}
			}
		}
		public C2CHAT_RedPacket_Look() { }
		private static readonly Google.Protobuf.MessageParser<C2CHAT_RedPacket_Look> _parser = new Google.Protobuf.MessageParser<C2CHAT_RedPacket_Look>(() => (C2CHAT_RedPacket_Look) MessagePool.Instance.Fetch(typeof (C2CHAT_RedPacket_Look)));	}
}

namespace ETHotfix
{
	/// <summary>
	/// Same fields and tags as the open response. Only the type and its id 10308 differ.
	/// </summary>
	[ETModel.MessageAttribute((ushort) (10308))]
	public class CHAT2C_RedPacket_Look : Google.Protobuf.IMessage, IActorChatResponse
	{
		private int rpcId_;
		private int error_;
		private string message_ = "";
		private int state_;
		private M_RedPacket_Info info_;
		public static Google.Protobuf.MessageParser<CHAT2C_RedPacket_Look> Parser
		{
			get
			{
				return _parser;
			}
		}
		
		public int RpcId
		{
			get
			{
				return rpcId_;
			}
			set
			{
				rpcId_ = value;
			}
		}
		public int Error
		{
			get
			{
				return error_;
			}
			set
			{
				error_ = value;
			}
		}
		public string Message
		{
			get
			{
				return message_;
			}
			set
			{
				message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}
		public int State
		{
			get
			{
				return state_;
			}
			set
			{
				state_ = value;
			}
		}
		public M_RedPacket_Info Info
		{
			get
			{
				return info_;
			}
			set
			{
				info_ = value;
			}
		}
		/// <summary>
		/// Fields are written as State, Info, then the 90-range fields, and MergeFrom accepts them
		/// in any order.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (info_ != null)
			{
				output.WriteRawTag(18);
				output.WriteMessage(Info);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (Error != 0)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt32(Error);
			}
			if (Message.Length != 0)
			{
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
			}
			if (State != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(State);
			}
			if (info_ != null)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(Info);
			}
			return size;
		}
		
		/// <summary>
		/// Info is recycled and nulled before reading, so a look response with no field 2 never
		/// shows an earlier packet.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			state_ = 0;
			if (info_ != null)
			{
				MessagePool.Instance.Recycle(info_);
			}
			info_ = null;
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						{
							State = input.ReadInt32();
							break;
						}
					// On the first tag 18, the nested Info is created with new. ReadMessage then
					// fills it, reading only up to the nested message's declared length.
					case 18:
						{
							if (info_ == null)
							{
								info_ = new M_RedPacket_Info();
							}
							input.ReadMessage(info_);
							break;
						}
					case 720:
						{
							RpcId = input.ReadInt32();
							break;
						}
					case 728:
						{
							Error = input.ReadInt32();
							break;
						}
					case 738:
						{
							Message = input.ReadString();
							break;
						}
				}
			}
		}
		public CHAT2C_RedPacket_Look() { }
		/// <summary>
		/// Parsed responses are pooled instances, and their MergeFrom recycles any old Info before
		/// reading.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<CHAT2C_RedPacket_Look> _parser = new Google.Protobuf.MessageParser<CHAT2C_RedPacket_Look>(() => (CHAT2C_RedPacket_Look) MessagePool.Instance.Fetch(typeof (CHAT2C_RedPacket_Look)));	}
}
