/*
 * Defines the protobuf wire types for the friend, apply-list, blacklist, recommend, setting,
 * largess and chat exchanges, each hand-written against Google.Protobuf with WriteTo,
 * CalculateSize and MergeFrom. Requests and pushes carry RpcId at field 90 and ActorId at field
 * 93. Responses carry RpcId at field 90, Error at 91 and Message at 92. Payload fields start at
 * field 1. Every static Parser builds instances through MessagePool.Instance.Fetch, and every
 * MergeFrom resets all fields before reading, so a decoded object reflects only the bytes just
 * read. The nested types (M_Role_Base_Info, M_PrivateChatMessage_Ack, M_PrivateChatMessage,
 * M_ChatMessage_TimeStamp, M_GiveGift_Info) travel length-delimited, so each type's CalculateSize
 * must agree byte for byte with its WriteTo.
 */
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	/// <summary>
	/// Request with no payload of its own, only RpcId and ActorId, so an instance with both at zero
	/// serializes to zero bytes.
	/// </summary>
	[ETModel.Message(10590)]
	public class C2MH_Friend_List : Google.Protobuf.IMessage, IActorRequest
	{
		/// <summary>
		/// Shared parser whose factory takes an instance from MessagePool.Instance.Fetch and casts
		/// it to this type; the cast throws InvalidCastException if Fetch ever returns another
		/// type, and parsed objects come from the pool rather than from new.
		/// </summary>
		private static readonly MessageParser<C2MH_Friend_List> _parser = new MessageParser<C2MH_Friend_List>(() => (C2MH_Friend_List)MessagePool.Instance.Fetch(typeof(C2MH_Friend_List)));
		public static MessageParser<C2MH_Friend_List> Parser { get { return _parser; } }

		/// <summary>
		/// Field 90, varint. Zero is the default and is never put on the wire, so an unset RpcId
		/// and an RpcId of 0 look the same to a reader.
		/// </summary>
		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		/// <summary>
		/// Field 93, int64 varint, omitted from the output when it is 0.
		/// </summary>
		private long actorId_;
		public long ActorId
		{
			get { return actorId_; }
			set { actorId_ = value; }
		}

		/// <summary>
		/// Writes only fields that differ from their default, in ascending field-number order;
		/// readers in this file accept any order, but the exact bytes produced depend on this
		/// order.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (RpcId != 0)
			{
				// The bytes 208, 5 are the two-byte varint of tag 720 = (90 << 3) | 0, meaning
				// field 90 with wire type varint; field numbers above 15 always need two tag
				// bytes.
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				// The bytes 232, 5 encode tag 744 = (93 << 3) | 0, field 93 as a varint.
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		/// <summary>
		/// Must count exactly the bytes WriteTo emits; when a message is nested, its length prefix
		/// is taken from this value before its body is written, so any mismatch corrupts everything
		/// after it.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				// 2 is the tag length. RpcId 5 gives 2 + 1 = 3 bytes and RpcId 300 gives 2 + 2 =
				// 4. Any negative RpcId gives 2 + 10 = 12, because int32 varints are sign-extended
				// to 64 bits.
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L)
			{
				// ActorId 1 gives 2 + 1 = 3 bytes. A large positive long can reach 2 + 9 bytes,
				// and any negative one takes 2 + 10.
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		/// <summary>
		/// Unlike the usual protobuf merge, every field is reset first. A field absent from the
		/// input therefore ends at its default instead of keeping an earlier value.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			rpcId_ = 0;
			actorId_ = 0L;
			uint tag;
			// ReadTag returns 0 at the end of the input, or at the end of the current length limit
			// when this message is nested, and that ends the loop.
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					// Unknown tags are skipped and dropped, and so is a known field number
					// arriving with another wire type (for example field 90 as tag 722). Dropped
					// fields are not kept for re-serialization.
					default:
						input.SkipLastField();
						break;
					// 720 is field 90 as a varint, matching the 208, 5 written by WriteTo.
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Response carrying RpcId, Error and Message plus a repeated list of M_Role_Base_Info at field
	/// 1; it has no ActorId field.
	/// </summary>
	[ETModel.Message(10591)]
	public class MH2C_Friend_List : Google.Protobuf.IMessage, IActorResponse
	{
		private static readonly MessageParser<MH2C_Friend_List> _parser = new MessageParser<MH2C_Friend_List>(() => (MH2C_Friend_List)MessagePool.Instance.Fetch(typeof(MH2C_Friend_List)));
		public static MessageParser<MH2C_Friend_List> Parser { get { return _parser; } }

		/// <summary>
		/// Codec for field 1 with tag 10 = (1 &lt;&lt; 3) | 2, length-delimited. The same instance
		/// is passed to the list's write, size and read calls so the three stay in step.
		/// </summary>
		private static readonly FieldCodec<M_Role_Base_Info> _repeated_list_codec = FieldCodec.ForMessage(10, M_Role_Base_Info.Parser);

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		/// <summary>
		/// Field 91, varint; an Error of 0 is never written, and a receiver reads its absence back
		/// as 0.
		/// </summary>
		private int error_;
		public int Error
		{
			get { return error_; }
			set { error_ = value; }
		}

		/// <summary>
		/// Field 92, string. It starts empty and can never be null: the setter throws through
		/// ProtoPreconditions.CheckNotNull, and WriteTo and CalculateSize rely on this when they
		/// read Message.Length.
		/// </summary>
		private string message_ = "";
		public string Message
		{
			get { return message_; }
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		/// <summary>
		/// Starts empty and is cleared, not replaced, by MergeFrom, so a caller holding this
		/// RepeatedField sees the newly read entries.
		/// </summary>
		private RepeatedField<M_Role_Base_Info> list_ = new RepeatedField<M_Role_Base_Info>();
		public RepeatedField<M_Role_Base_Info> List
		{
			get { return list_; }
			set { list_ = value; }
		}

		/// <summary>
		/// The list is written first because field 1 is the lowest number. An empty list writes
		/// nothing, and each element goes out as tag 10, length prefix, body.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			list_.WriteTo(output, _repeated_list_codec);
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
			// An empty string counts as absent, so "" and an unset Message produce identical
			// bytes.
			if (Message.Length != 0)
			{
				// The bytes 226, 5 encode tag 738 = (92 << 3) | 2, a length-delimited field.
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			// The codec counts tag, length prefix and body for every element; an empty list adds
			// 0.
			size += list_.CalculateSize(_repeated_list_codec);
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				// ComputeStringSize counts the length prefix plus the UTF-8 bytes. Message "ok"
				// gives 2 + 1 + 2 = 5 bytes; a 200-byte string needs a two-byte prefix, giving 2 +
				// 2 + 200 = 204.
				size += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Clearing first keeps entries from the instance's previous use out of the result.
			list_.Clear();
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
					case 10:
						// Each tag-10 occurrence adds one element. Elements that arrive
						// interleaved with other fields are still appended in arrival order.
						list_.AddEntriesFrom(input, _repeated_list_codec);
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 728:
						Error = input.ReadInt32();
						break;
					// 738 is field 92 with wire type 2; assigning through the setter keeps the
					// non-null rule.
					case 738:
						Message = input.ReadString();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Routing-only request laid out exactly like C2MH_Friend_List; only the type and its message
	/// number differ.
	/// </summary>
	[ETModel.Message(10592)]
	public class C2MH_Friend_ApplyList : Google.Protobuf.IMessage, IActorRequest
	{
		private static readonly MessageParser<C2MH_Friend_ApplyList> _parser = new MessageParser<C2MH_Friend_ApplyList>(() => (C2MH_Friend_ApplyList)MessagePool.Instance.Fetch(typeof(C2MH_Friend_ApplyList)));
		public static MessageParser<C2MH_Friend_ApplyList> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private long actorId_;
		public long ActorId
		{
			get { return actorId_; }
			set { actorId_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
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
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		/// <summary>
		/// If a field appears twice in the input, the later value wins, because each case simply
		/// assigns.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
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
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Response with the same fields and tags as MH2C_Friend_List, so bytes written by one parse as
	/// the other.
	/// </summary>
	[ETModel.Message(10593)]
	public class MH2C_Friend_ApplyList : Google.Protobuf.IMessage, IActorResponse
	{
		private static readonly MessageParser<MH2C_Friend_ApplyList> _parser = new MessageParser<MH2C_Friend_ApplyList>(() => (MH2C_Friend_ApplyList)MessagePool.Instance.Fetch(typeof(MH2C_Friend_ApplyList)));
		public static MessageParser<MH2C_Friend_ApplyList> Parser { get { return _parser; } }

		/// <summary>
		/// A separate static codec for this type; its tag 10 must stay equal to the case 10 in
		/// MergeFrom or list entries would be skipped as unknown.
		/// </summary>
		private static readonly FieldCodec<M_Role_Base_Info> _repeated_list_codec = FieldCodec.ForMessage(10, M_Role_Base_Info.Parser);

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private int error_;
		public int Error
		{
			get { return error_; }
			set { error_ = value; }
		}

		private string message_ = "";
		public string Message
		{
			get { return message_; }
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private RepeatedField<M_Role_Base_Info> list_ = new RepeatedField<M_Role_Base_Info>();
		public RepeatedField<M_Role_Base_Info> List
		{
			get { return list_; }
			set { list_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// Each element's bytes come from M_Role_Base_Info's own WriteTo, framed by a length
			// taken from its CalculateSize.
			list_.WriteTo(output, _repeated_list_codec);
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
			size += list_.CalculateSize(_repeated_list_codec);
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				size += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			list_.Clear();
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
					case 10:
						// Reads one length-delimited M_Role_Base_Info built through
						// M_Role_Base_Info.Parser and appends it.
						list_.AddEntriesFrom(input, _repeated_list_codec);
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
				}
			}
		}
	}

	/// <summary>
	/// Request with two payload fields, AccountId at field 1 and Type at field 2, ahead of the
	/// routing fields.
	/// </summary>
	[ETModel.Message(10594)]
	public class C2MH_Friend_ApplyList_Op : Google.Protobuf.IMessage, IActorRequest
	{
		private static readonly MessageParser<C2MH_Friend_ApplyList_Op> _parser = new MessageParser<C2MH_Friend_ApplyList_Op>(() => (C2MH_Friend_ApplyList_Op)MessagePool.Instance.Fetch(typeof(C2MH_Friend_ApplyList_Op)));
		public static MessageParser<C2MH_Friend_ApplyList_Op> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private long actorId_;
		public long ActorId
		{
			get { return actorId_; }
			set { actorId_ = value; }
		}

		/// <summary>
		/// Field 1, int64 varint with tag 8.
		/// </summary>
		private long accountId_;
		public long AccountId
		{
			get { return accountId_; }
			set { accountId_ = value; }
		}

		/// <summary>
		/// Field 2, int32 varint with tag 16; its values are not interpreted in this file.
		/// </summary>
		private int type_;
		public int Type
		{
			get { return type_; }
			set { type_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// Single-byte tags: 8 = (1 << 3) | 0 and 16 = (2 << 3) | 0.
			if (AccountId != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(AccountId);
			}
			if (Type != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Type);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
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
				// Fields 1 to 15 need one tag byte, hence 1 +. AccountId 1000 gives 1 + 2 = 3
				// bytes.
				size += 1 + CodedOutputStream.ComputeInt64Size(AccountId);
			}
			if (Type != 0)
			{
				// Type 3 gives 1 + 1 = 2 bytes; Type -1 gives 1 + 10 = 11.
				size += 1 + CodedOutputStream.ComputeInt32Size(Type);
			}
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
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
			type_ = 0;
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
					// The sender's field order is not required; each tag is handled as it arrives.
					case 8:
						AccountId = input.ReadInt64();
						break;
					case 16:
						Type = input.ReadInt32();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Response carrying State at field 1 and one optional M_Role_Base_Info at field 2, besides
	/// RpcId, Error and Message.
	/// </summary>
	[ETModel.Message(10595)]
	public class MH2C_Friend_ApplyList_Op : Google.Protobuf.IMessage, IActorResponse
	{
		private static readonly MessageParser<MH2C_Friend_ApplyList_Op> _parser = new MessageParser<MH2C_Friend_ApplyList_Op>(() => (MH2C_Friend_ApplyList_Op)MessagePool.Instance.Fetch(typeof(MH2C_Friend_ApplyList_Op)));
		public static MessageParser<MH2C_Friend_ApplyList_Op> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private int error_;
		public int Error
		{
			get { return error_; }
			set { error_ = value; }
		}

		private string message_ = "";
		public string Message
		{
			get { return message_; }
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		/// <summary>
		/// Field 1, int32; its values are not interpreted here, and 0 is not written.
		/// </summary>
		private int state_;
		public int State
		{
			get { return state_; }
			set { state_ = value; }
		}

		/// <summary>
		/// Optional nested message at field 2. Null is the only test for presence, so a non-null
		/// Info with an empty body is still written as tag 18 followed by length 0.
		/// </summary>
		private M_Role_Base_Info info_;
		public M_Role_Base_Info Info
		{
			get { return info_; }
			set { info_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (info_ != null)
			{
				output.WriteRawTag(18);
				// WriteMessage writes Info's CalculateSize as a length prefix, then Info's body.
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
			if (State != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(State);
			}
			if (info_ != null)
			{
				// One tag byte plus the length-prefixed body: an Info whose body is 10 bytes adds
				// 1 + 1 + 10 = 12.
				size += 1 + CodedOutputStream.ComputeMessageSize(Info);
			}
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				size += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			state_ = 0;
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
						State = input.ReadInt32();
						break;
					case 18:
						// A second tag-18 occurrence is read into the same instance rather than a
						// new one; what remains of the first depends on M_Role_Base_Info's
						// MergeFrom.
						if (info_ == null)
						{
							// Built with new rather than from MessagePool, and only when tag 18
							// actually arrives; otherwise Info stays null after reading.
							info_ = new M_Role_Base_Info();
						}
						input.ReadMessage(info_);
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
				}
			}
		}
	}

	/// <summary>
	/// Push type that still carries RpcId and ActorId. Its payload is Type at field 1 and an
	/// optional M_Role_Base_Info at field 2, the same positions MH2C_Friend_ApplyList_Op uses for
	/// State and Info.
	/// </summary>
	[ETModel.Message(10596)]
	public class MH2C_Friend_ApplyList_Op_Push : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<MH2C_Friend_ApplyList_Op_Push> _parser = new MessageParser<MH2C_Friend_ApplyList_Op_Push>(() => (MH2C_Friend_ApplyList_Op_Push)MessagePool.Instance.Fetch(typeof(MH2C_Friend_ApplyList_Op_Push)));
		public static MessageParser<MH2C_Friend_ApplyList_Op_Push> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private long actorId_;
		public long ActorId
		{
			get { return actorId_; }
			set { actorId_ = value; }
		}

		private int type_;
		public int Type
		{
			get { return type_; }
			set { type_ = value; }
		}

		private M_Role_Base_Info info_;
		public M_Role_Base_Info Info
		{
			get { return info_; }
			set { info_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (Type != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(Type);
			}
			if (info_ != null)
			{
				// Tag 18 = (2 << 3) | 2 marks a length-delimited nested message.
				output.WriteRawTag(18);
				output.WriteMessage(Info);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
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
			if (Type != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Type);
			}
			if (info_ != null)
			{
				// When info_ is null nothing is counted, matching the skip in WriteTo.
				size += 1 + CodedOutputStream.ComputeMessageSize(Info);
			}
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Setting info_ to null drops any earlier object, so Info is non-null after reading
			// only if tag 18 was present.
			type_ = 0;
			info_ = null;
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
						Type = input.ReadInt32();
						break;
					case 18:
						if (info_ == null)
						{
							info_ = new M_Role_Base_Info();
						}
						input.ReadMessage(info_);
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Routing-only request with the same layout as C2MH_Friend_List.
	/// </summary>
	[ETModel.Message(10597)]
	public class C2MH_Friend_Blacklist : Google.Protobuf.IMessage, IActorRequest
	{
		private static readonly MessageParser<C2MH_Friend_Blacklist> _parser = new MessageParser<C2MH_Friend_Blacklist>(() => (C2MH_Friend_Blacklist)MessagePool.Instance.Fetch(typeof(C2MH_Friend_Blacklist)));
		public static MessageParser<C2MH_Friend_Blacklist> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private long actorId_;
		public long ActorId
		{
			get { return actorId_; }
			set { actorId_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		/// <summary>
		/// With RpcId 7 and ActorId 0 this returns 3: two tag bytes and one value byte.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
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
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Response with the M_Role_Base_Info list layout shared by the other list responses.
	/// </summary>
	[ETModel.Message(10598)]
	public class MH2C_Friend_Blacklist : Google.Protobuf.IMessage, IActorResponse
	{
		private static readonly MessageParser<MH2C_Friend_Blacklist> _parser = new MessageParser<MH2C_Friend_Blacklist>(() => (MH2C_Friend_Blacklist)MessagePool.Instance.Fetch(typeof(MH2C_Friend_Blacklist)));
		public static MessageParser<MH2C_Friend_Blacklist> Parser { get { return _parser; } }

		private static readonly FieldCodec<M_Role_Base_Info> _repeated_list_codec = FieldCodec.ForMessage(10, M_Role_Base_Info.Parser);

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private int error_;
		public int Error
		{
			get { return error_; }
			set { error_ = value; }
		}

		private string message_ = "";
		public string Message
		{
			get { return message_; }
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private RepeatedField<M_Role_Base_Info> list_ = new RepeatedField<M_Role_Base_Info>();
		public RepeatedField<M_Role_Base_Info> List
		{
			get { return list_; }
			set { list_ = value; }
		}

		/// <summary>
		/// Bytes come out in field order 1, 90, 91, 92; a reader of this type accepts them in any
		/// order.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			list_.WriteTo(output, _repeated_list_codec);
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
			size += list_.CalculateSize(_repeated_list_codec);
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				size += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			list_.Clear();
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
					case 10:
						list_.AddEntriesFrom(input, _repeated_list_codec);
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
				}
			}
		}
	}

	/// <summary>
	/// Request naming one account through AccountId at field 1, plus routing fields.
	/// </summary>
	[ETModel.Message(10599)]
	public class C2MH_Friend_Blacklist_Add : Google.Protobuf.IMessage, IActorRequest
	{
		private static readonly MessageParser<C2MH_Friend_Blacklist_Add> _parser = new MessageParser<C2MH_Friend_Blacklist_Add>(() => (C2MH_Friend_Blacklist_Add)MessagePool.Instance.Fetch(typeof(C2MH_Friend_Blacklist_Add)));
		public static MessageParser<C2MH_Friend_Blacklist_Add> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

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

		public void WriteTo(CodedOutputStream output)
		{
			if (AccountId != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(AccountId);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		/// <summary>
		/// AccountId 1, RpcId 1 and ActorId 1 give (1 + 1) + (2 + 1) + (2 + 1) = 8 bytes.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (AccountId != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(AccountId);
			}
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		/// <summary>
		/// A negative AccountId round-trips unchanged, because the int64 varint carries all 64
		/// two's-complement bits.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			accountId_ = 0L;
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
						AccountId = input.ReadInt64();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Response whose only payload is State at field 1, alongside RpcId, Error and Message.
	/// </summary>
	[ETModel.Message(10600)]
	public class MH2C_Friend_Blacklist_Add : Google.Protobuf.IMessage, IActorResponse
	{
		private static readonly MessageParser<MH2C_Friend_Blacklist_Add> _parser = new MessageParser<MH2C_Friend_Blacklist_Add>(() => (MH2C_Friend_Blacklist_Add)MessagePool.Instance.Fetch(typeof(MH2C_Friend_Blacklist_Add)));
		public static MessageParser<MH2C_Friend_Blacklist_Add> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private int error_;
		public int Error
		{
			get { return error_; }
			set { error_ = value; }
		}

		private string message_ = "";
		public string Message
		{
			get { return message_; }
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private int state_;
		public int State
		{
			get { return state_; }
			set { state_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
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
			if (Message.Length != 0)
			{
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
		}

		/// <summary>
		/// With only RpcId 9 set and Message empty, this returns 3.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (State != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(State);
			}
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				size += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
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
				}
			}
		}
	}

	/// <summary>
	/// Same three fields and tags as C2MH_Friend_Blacklist_Add, but it implements IActorMessage
	/// instead of IActorRequest while still carrying RpcId.
	/// </summary>
	[ETModel.Message(10601)]
	public class C2MH_Friend_Blacklist_Remove : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<C2MH_Friend_Blacklist_Remove> _parser = new MessageParser<C2MH_Friend_Blacklist_Remove>(() => (C2MH_Friend_Blacklist_Remove)MessagePool.Instance.Fetch(typeof(C2MH_Friend_Blacklist_Remove)));
		public static MessageParser<C2MH_Friend_Blacklist_Remove> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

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

		public void WriteTo(CodedOutputStream output)
		{
			if (AccountId != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(AccountId);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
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
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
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
						AccountId = input.ReadInt64();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Byte for byte the same layout as C2MH_Friend_Blacklist_Remove; only the type and its message
	/// number tell them apart.
	/// </summary>
	[ETModel.Message(10602)]
	public class C2MH_Friend_List_Remove : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<C2MH_Friend_List_Remove> _parser = new MessageParser<C2MH_Friend_List_Remove>(() => (C2MH_Friend_List_Remove)MessagePool.Instance.Fetch(typeof(C2MH_Friend_List_Remove)));
		public static MessageParser<C2MH_Friend_List_Remove> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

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

		public void WriteTo(CodedOutputStream output)
		{
			if (AccountId != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(AccountId);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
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
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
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
						AccountId = input.ReadInt64();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Routing-only request, laid out like C2MH_Friend_List.
	/// </summary>
	[ETModel.Message(10603)]
	public class C2MH_Friend_Recommend : Google.Protobuf.IMessage, IActorRequest
	{
		private static readonly MessageParser<C2MH_Friend_Recommend> _parser = new MessageParser<C2MH_Friend_Recommend>(() => (C2MH_Friend_Recommend)MessagePool.Instance.Fetch(typeof(C2MH_Friend_Recommend)));
		public static MessageParser<C2MH_Friend_Recommend> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private long actorId_;
		public long ActorId
		{
			get { return actorId_; }
			set { actorId_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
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
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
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
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	/// <summary>
	/// List response using the shared M_Role_Base_Info layout at field 1.
	/// </summary>
	[ETModel.Message(10604)]
	public class MH2C_Friend_Recommend : Google.Protobuf.IMessage, IActorResponse
	{
		private static readonly MessageParser<MH2C_Friend_Recommend> _parser = new MessageParser<MH2C_Friend_Recommend>(() => (MH2C_Friend_Recommend)MessagePool.Instance.Fetch(typeof(MH2C_Friend_Recommend)));
		public static MessageParser<MH2C_Friend_Recommend> Parser { get { return _parser; } }

		private static readonly FieldCodec<M_Role_Base_Info> _repeated_list_codec = FieldCodec.ForMessage(10, M_Role_Base_Info.Parser);

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private int error_;
		public int Error
		{
			get { return error_; }
			set { error_ = value; }
		}

		private string message_ = "";
		public string Message
		{
			get { return message_; }
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private RepeatedField<M_Role_Base_Info> list_ = new RepeatedField<M_Role_Base_Info>();
		public RepeatedField<M_Role_Base_Info> List
		{
			get { return list_; }
			set { list_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			list_.WriteTo(output, _repeated_list_codec);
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
			// Three elements with 20-byte bodies add 3 × (1 + 1 + 20) = 66 bytes.
			size += list_.CalculateSize(_repeated_list_codec);
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				size += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			list_.Clear();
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
					case 10:
						list_.AddEntriesFrom(input, _repeated_list_codec);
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
				}
			}
		}
	}

	/// <summary>
	/// IActorMessage with two int32 payload fields, Type at field 1 and Value at field 2. Neither
	/// value is interpreted here.
	/// </summary>
	[ETModel.Message(10605)]
	public class C2MH_Friend_Setting : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<C2MH_Friend_Setting> _parser = new MessageParser<C2MH_Friend_Setting>(() => (C2MH_Friend_Setting)MessagePool.Instance.Fetch(typeof(C2MH_Friend_Setting)));
		public static MessageParser<C2MH_Friend_Setting> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private long actorId_;
		public long ActorId
		{
			get { return actorId_; }
			set { actorId_ = value; }
		}

		private int type_;
		public int Type
		{
			get { return type_; }
			set { type_ = value; }
		}

		private int value_;
		public int Value
		{
			get { return value_; }
			set { value_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (Type != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(Type);
			}
			// Value 0 is never written, so the receiver cannot tell an explicit 0 from an unsent
			// Value.
			if (Value != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Value);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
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
			if (Type != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Type);
			}
			if (Value != 0)
			{
				// Value -1 takes 1 + 10 = 11 bytes, because negative int32 varints are
				// sign-extended.
				size += 1 + CodedOutputStream.ComputeInt32Size(Value);
			}
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			type_ = 0;
			value_ = 0;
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
						Type = input.ReadInt32();
						break;
					case 16:
						Value = input.ReadInt32();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Request carrying one AccountId at field 1, laid out like C2MH_Friend_Blacklist_Add.
	/// </summary>
	[ETModel.Message(10606)]
	public class C2MH_Apply_Add_Friend : Google.Protobuf.IMessage, IActorRequest
	{
		private static readonly MessageParser<C2MH_Apply_Add_Friend> _parser = new MessageParser<C2MH_Apply_Add_Friend>(() => (C2MH_Apply_Add_Friend)MessagePool.Instance.Fetch(typeof(C2MH_Apply_Add_Friend)));
		public static MessageParser<C2MH_Apply_Add_Friend> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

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

		public void WriteTo(CodedOutputStream output)
		{
			if (AccountId != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(AccountId);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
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
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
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
						AccountId = input.ReadInt64();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Response with State at field 1, the same layout as MH2C_Friend_Blacklist_Add.
	/// </summary>
	[ETModel.Message(10607)]
	public class MH2C_Apply_Add_Friend : Google.Protobuf.IMessage, IActorResponse
	{
		private static readonly MessageParser<MH2C_Apply_Add_Friend> _parser = new MessageParser<MH2C_Apply_Add_Friend>(() => (MH2C_Apply_Add_Friend)MessagePool.Instance.Fetch(typeof(MH2C_Apply_Add_Friend)));
		public static MessageParser<MH2C_Apply_Add_Friend> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private int error_;
		public int Error
		{
			get { return error_; }
			set { error_ = value; }
		}

		private string message_ = "";
		public string Message
		{
			get { return message_; }
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private int state_;
		public int State
		{
			get { return state_; }
			set { state_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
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
			if (Message.Length != 0)
			{
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (State != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(State);
			}
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				size += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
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
				}
			}
		}
	}

	/// <summary>
	/// Push whose only payload is an optional M_Role_Base_Info at field 1, tag 10.
	/// </summary>
	[ETModel.Message(10608)]
	public class MH2C_Apply_Add_Friend_Push : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<MH2C_Apply_Add_Friend_Push> _parser = new MessageParser<MH2C_Apply_Add_Friend_Push>(() => (MH2C_Apply_Add_Friend_Push)MessagePool.Instance.Fetch(typeof(MH2C_Apply_Add_Friend_Push)));
		public static MessageParser<MH2C_Apply_Add_Friend_Push> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private long actorId_;
		public long ActorId
		{
			get { return actorId_; }
			set { actorId_ = value; }
		}

		private M_Role_Base_Info info_;
		public M_Role_Base_Info Info
		{
			get { return info_; }
			set { info_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (info_ != null)
			{
				// The tag byte 10 matches the list codec tag used by the list responses, but here
				// it frames a single nested message.
				output.WriteRawTag(10);
				output.WriteMessage(Info);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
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
			if (info_ != null)
			{
				size += 1 + CodedOutputStream.ComputeMessageSize(Info);
			}
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			info_ = null;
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
						// A repeated tag 10 is read into the one existing instance, not appended.
						if (info_ == null)
						{
							info_ = new M_Role_Base_Info();
						}
						input.ReadMessage(info_);
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Push with the same layout as MH2C_Friend_ApplyList_Op_Push: Type at field 1, an optional
	/// Info at field 2, plus the routing fields.
	/// </summary>
	[ETModel.Message(10609)]
	public class MH2C_FriendList_Push : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<MH2C_FriendList_Push> _parser = new MessageParser<MH2C_FriendList_Push>(() => (MH2C_FriendList_Push)MessagePool.Instance.Fetch(typeof(MH2C_FriendList_Push)));
		public static MessageParser<MH2C_FriendList_Push> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private long actorId_;
		public long ActorId
		{
			get { return actorId_; }
			set { actorId_ = value; }
		}

		private int type_;
		public int Type
		{
			get { return type_; }
			set { type_ = value; }
		}

		private M_Role_Base_Info info_;
		public M_Role_Base_Info Info
		{
			get { return info_; }
			set { info_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (Type != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(Type);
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
			if (ActorId != 0L)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (Type != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Type);
			}
			if (info_ != null)
			{
				size += 1 + CodedOutputStream.ComputeMessageSize(Info);
			}
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			type_ = 0;
			info_ = null;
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
						Type = input.ReadInt32();
						break;
					case 18:
						if (info_ == null)
						{
							info_ = new M_Role_Base_Info();
						}
						input.ReadMessage(info_);
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Request with one int64 Id at field 1 besides the routing fields.
	/// </summary>
	[ETModel.Message(10610)]
	public class C2MH_Largess_Look : Google.Protobuf.IMessage, IActorRequest
	{
		private static readonly MessageParser<C2MH_Largess_Look> _parser = new MessageParser<C2MH_Largess_Look>(() => (C2MH_Largess_Look)MessagePool.Instance.Fetch(typeof(C2MH_Largess_Look)));
		public static MessageParser<C2MH_Largess_Look> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private long actorId_;
		public long ActorId
		{
			get { return actorId_; }
			set { actorId_ = value; }
		}

		/// <summary>
		/// Field 1, int64 tag 8; an Id of 0 is not sent and reads back as 0.
		/// </summary>
		private long id_;
		public long Id
		{
			get { return id_; }
			set { id_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (Id != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(Id);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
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
			if (Id != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Id);
			}
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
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
						Id = input.ReadInt64();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Response with State at field 1 and ReceiveAccountId at field 2, besides RpcId, Error and
	/// Message.
	/// </summary>
	[ETModel.Message(10611)]
	public class MH2C_Largess_Look : Google.Protobuf.IMessage, IActorResponse
	{
		private static readonly MessageParser<MH2C_Largess_Look> _parser = new MessageParser<MH2C_Largess_Look>(() => (MH2C_Largess_Look)MessagePool.Instance.Fetch(typeof(MH2C_Largess_Look)));
		public static MessageParser<MH2C_Largess_Look> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private int error_;
		public int Error
		{
			get { return error_; }
			set { error_ = value; }
		}

		private string message_ = "";
		public string Message
		{
			get { return message_; }
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private int state_;
		public int State
		{
			get { return state_; }
			set { state_ = value; }
		}

		/// <summary>
		/// Field 2, int64 varint with tag 16.
		/// </summary>
		private long receiveAccountId_;
		public long ReceiveAccountId
		{
			get { return receiveAccountId_; }
			set { receiveAccountId_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (ReceiveAccountId != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(ReceiveAccountId);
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
			if (State != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(State);
			}
			if (ReceiveAccountId != 0L)
			{
				// ReceiveAccountId 1 adds 1 + 1 = 2 bytes; a negative value adds 1 + 10 = 11.
				size += 1 + CodedOutputStream.ComputeInt64Size(ReceiveAccountId);
			}
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				size += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			state_ = 0;
			receiveAccountId_ = 0L;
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
						State = input.ReadInt32();
						break;
					case 16:
						// Tag 16 is field 2 read as int64, the type WriteTo used for it.
						ReceiveAccountId = input.ReadInt64();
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
				}
			}
		}
	}

	/// <summary>
	/// IActorMessage carrying AccountId at field 1 and the text Content at field 2, which is
	/// length-delimited with tag 18.
	/// </summary>
	[ETModel.Message(10612)]
	public class C2CHAT_PrivateChatMessage : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<C2CHAT_PrivateChatMessage> _parser = new MessageParser<C2CHAT_PrivateChatMessage>(() => (C2CHAT_PrivateChatMessage)MessagePool.Instance.Fetch(typeof(C2CHAT_PrivateChatMessage)));
		public static MessageParser<C2CHAT_PrivateChatMessage> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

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

		/// <summary>
		/// Never null, enforced by the same setter check as the response Message; an empty Content
		/// is not written.
		/// </summary>
		private string content_ = "";
		public string Content
		{
			get { return content_; }
			set { content_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (AccountId != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(AccountId);
			}
			if (Content.Length != 0)
			{
				// Tag 18 = (2 << 3) | 2, a length-delimited string written as UTF-8.
				output.WriteRawTag(18);
				output.WriteString(Content);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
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
			if (Content.Length != 0)
			{
				// Content "hi" adds 1 + 1 + 2 = 4 bytes; text longer than 127 UTF-8 bytes needs a
				// two-byte length prefix.
				size += 1 + CodedOutputStream.ComputeStringSize(Content);
			}
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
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
			content_ = "";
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
						AccountId = input.ReadInt64();
						break;
					case 18:
						// Assigned through the setter, which keeps Content non-null.
						Content = input.ReadString();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Same layout as C2CHAT_PrivateChatMessage, but field 1 is TableId instead of AccountId.
	/// </summary>
	[ETModel.Message(10613)]
	public class C2CHAT_TableChatMessage : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<C2CHAT_TableChatMessage> _parser = new MessageParser<C2CHAT_TableChatMessage>(() => (C2CHAT_TableChatMessage)MessagePool.Instance.Fetch(typeof(C2CHAT_TableChatMessage)));
		public static MessageParser<C2CHAT_TableChatMessage> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private long actorId_;
		public long ActorId
		{
			get { return actorId_; }
			set { actorId_ = value; }
		}

		/// <summary>
		/// Field 1, int64 tag 8, in the slot AccountId occupies in the private-chat type.
		/// </summary>
		private long tableId_;
		public long TableId
		{
			get { return tableId_; }
			set { tableId_ = value; }
		}

		private string content_ = "";
		public string Content
		{
			get { return content_; }
			set { content_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (TableId != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(TableId);
			}
			if (Content.Length != 0)
			{
				output.WriteRawTag(18);
				output.WriteString(Content);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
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
			if (Content.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(Content);
			}
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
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
			content_ = "";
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
						TableId = input.ReadInt64();
						break;
					case 18:
						Content = input.ReadString();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Nested element with no routing fields: AccountId and TimeStamp, both int64 at fields 1 and
	/// 2. It is the element type of C2CHAT_PrivateChatMessage_Ack's list.
	/// </summary>
	[ETModel.Message(10614)]
	public class M_PrivateChatMessage_Ack : Google.Protobuf.IMessage, IMessage
	{
		private static readonly MessageParser<M_PrivateChatMessage_Ack> _parser = new MessageParser<M_PrivateChatMessage_Ack>(() => (M_PrivateChatMessage_Ack)MessagePool.Instance.Fetch(typeof(M_PrivateChatMessage_Ack)));
		public static MessageParser<M_PrivateChatMessage_Ack> Parser { get { return _parser; } }

		private long accountId_;
		public long AccountId
		{
			get { return accountId_; }
			set { accountId_ = value; }
		}

		/// <summary>
		/// Int64 whose unit and epoch are not defined here; 0 is not written.
		/// </summary>
		private long timeStamp_;
		public long TimeStamp
		{
			get { return timeStamp_; }
			set { timeStamp_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (AccountId != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(AccountId);
			}
			if (TimeStamp != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(TimeStamp);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (AccountId != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(AccountId);
			}
			if (TimeStamp != 0L)
			{
				// A typical 13-digit positive value takes 6 varint bytes, so it adds 1 + 6 = 7.
				size += 1 + CodedOutputStream.ComputeInt64Size(TimeStamp);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			accountId_ = 0L;
			timeStamp_ = 0L;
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
					case 16:
						TimeStamp = input.ReadInt64();
						break;
				}
			}
		}
	}

	/// <summary>
	/// IActorMessage holding a list of M_PrivateChatMessage_Ack at field 1 plus the routing fields.
	/// </summary>
	[ETModel.Message(10615)]
	public class C2CHAT_PrivateChatMessage_Ack : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<C2CHAT_PrivateChatMessage_Ack> _parser = new MessageParser<C2CHAT_PrivateChatMessage_Ack>(() => (C2CHAT_PrivateChatMessage_Ack)MessagePool.Instance.Fetch(typeof(C2CHAT_PrivateChatMessage_Ack)));
		public static MessageParser<C2CHAT_PrivateChatMessage_Ack> Parser { get { return _parser; } }

		/// <summary>
		/// Elements are created through M_PrivateChatMessage_Ack.Parser, so they too come from
		/// MessagePool.
		/// </summary>
		private static readonly FieldCodec<M_PrivateChatMessage_Ack> _repeated_list_codec = FieldCodec.ForMessage(10, M_PrivateChatMessage_Ack.Parser);

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private long actorId_;
		public long ActorId
		{
			get { return actorId_; }
			set { actorId_ = value; }
		}

		private RepeatedField<M_PrivateChatMessage_Ack> list_ = new RepeatedField<M_PrivateChatMessage_Ack>();
		public RepeatedField<M_PrivateChatMessage_Ack> List
		{
			get { return list_; }
			set { list_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			list_.WriteTo(output, _repeated_list_codec);
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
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
			// Two entries with 5-byte bodies add 2 × (1 + 1 + 5) = 14 bytes.
			size += list_.CalculateSize(_repeated_list_codec);
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			list_.Clear();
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
						// Each element is decoded inside its own length limit, so its ReadTag loop
						// ends at the element boundary, not at the end of the outer input.
						list_.AddEntriesFrom(input, _repeated_list_codec);
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Nested record with two int64 fields, GiveGiftId at field 1 and Gold at field 2, and no
	/// routing fields.
	/// </summary>
	[ETModel.Message(10616)]
	public class M_GiveGift_Info : Google.Protobuf.IMessage, IMessage
	{
		private static readonly MessageParser<M_GiveGift_Info> _parser = new MessageParser<M_GiveGift_Info>(() => (M_GiveGift_Info)MessagePool.Instance.Fetch(typeof(M_GiveGift_Info)));
		public static MessageParser<M_GiveGift_Info> Parser { get { return _parser; } }

		private long giveGiftId_;
		public long GiveGiftId
		{
			get { return giveGiftId_; }
			set { giveGiftId_ = value; }
		}

		/// <summary>
		/// Int64; a negative Gold takes ten varint bytes, and 0 is not written.
		/// </summary>
		private long gold_;
		public long Gold
		{
			get { return gold_; }
			set { gold_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (GiveGiftId != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(GiveGiftId);
			}
			if (Gold != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(Gold);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (GiveGiftId != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(GiveGiftId);
			}
			if (Gold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			giveGiftId_ = 0L;
			gold_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						GiveGiftId = input.ReadInt64();
						break;
					case 16:
						Gold = input.ReadInt64();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Wraps one M_ChatMessage at field 1 together with an int64 TimeStamp at field 2.
	/// </summary>
	[ETModel.Message(10617)]
	public class M_ChatMessage_TimeStamp : Google.Protobuf.IMessage, IMessage
	{
		private static readonly MessageParser<M_ChatMessage_TimeStamp> _parser = new MessageParser<M_ChatMessage_TimeStamp>(() => (M_ChatMessage_TimeStamp)MessagePool.Instance.Fetch(typeof(M_ChatMessage_TimeStamp)));
		public static MessageParser<M_ChatMessage_TimeStamp> Parser { get { return _parser; } }

		/// <summary>
		/// Optional nested message; null means absent and is the only presence test used.
		/// </summary>
		private M_ChatMessage chatMessage_;
		public M_ChatMessage ChatMessage
		{
			get { return chatMessage_; }
			set { chatMessage_ = value; }
		}

		private long timeStamp_;
		public long TimeStamp
		{
			get { return timeStamp_; }
			set { timeStamp_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (chatMessage_ != null)
			{
				output.WriteRawTag(10);
				output.WriteMessage(ChatMessage);
			}
			if (TimeStamp != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(TimeStamp);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (chatMessage_ != null)
			{
				size += 1 + CodedOutputStream.ComputeMessageSize(ChatMessage);
			}
			if (TimeStamp != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(TimeStamp);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			chatMessage_ = null;
			timeStamp_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 10:
						if (chatMessage_ == null)
						{
							// Created only when tag 10 arrives, so after reading an input without
							// it ChatMessage is null and callers must check.
							chatMessage_ = new M_ChatMessage();
						}
						input.ReadMessage(chatMessage_);
						break;
					case 16:
						TimeStamp = input.ReadInt64();
						break;
				}
			}
		}
	}

	/// <summary>A private chat message not yet acknowledged, with the gift it carries.</summary>
	[ETModel.Message(10618)]
	public class M_PrivateChatMessage : Google.Protobuf.IMessage, IMessage
	{
		/// <summary>
		/// Top-level parses go through the pool, while the nested fields below are built with new
		/// inside MergeFrom.
		/// </summary>
		private static readonly MessageParser<M_PrivateChatMessage> _parser = new MessageParser<M_PrivateChatMessage>(() => (M_PrivateChatMessage)MessagePool.Instance.Fetch(typeof(M_PrivateChatMessage)));
		public static MessageParser<M_PrivateChatMessage> Parser { get { return _parser; } }

		/// <summary>
		/// Field 1 is a nested M_ChatMessage_TimeStamp, not text, even though the name matches the
		/// string field 92 of the response types.
		/// </summary>
		private M_ChatMessage_TimeStamp message_;
		public M_ChatMessage_TimeStamp Message
		{
			get { return message_; }
			set { message_ = value; }
		}

		/// <summary>
		/// Optional field 2; it is null unless tag 18 was read.
		/// </summary>
		private M_GiveGift_Info giveGift_;
		public M_GiveGift_Info GiveGift
		{
			get { return giveGift_; }
			set { giveGift_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (message_ != null)
			{
				output.WriteRawTag(10);
				output.WriteMessage(Message);
			}
			if (giveGift_ != null)
			{
				output.WriteRawTag(18);
				output.WriteMessage(GiveGift);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (message_ != null)
			{
				size += 1 + CodedOutputStream.ComputeMessageSize(Message);
			}
			if (giveGift_ != null)
			{
				// A gift with GiveGiftId 1 and Gold 100 has a 2 + 2 = 4-byte body, so it adds 1 +
				// 1 + 4 = 6.
				size += 1 + CodedOutputStream.ComputeMessageSize(GiveGift);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			message_ = null;
			giveGift_ = null;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 10:
						// A repeated tag 10 is read into the same M_ChatMessage_TimeStamp, whose
						// MergeFrom resets all fields, so the later occurrence fully replaces the
						// earlier one.
						if (message_ == null)
						{
							message_ = new M_ChatMessage_TimeStamp();
						}
						input.ReadMessage(message_);
						break;
					case 18:
						// As above, M_GiveGift_Info resets on each read, so a repeated tag 18
						// leaves only the last gift.
						if (giveGift_ == null)
						{
							giveGift_ = new M_GiveGift_Info();
						}
						input.ReadMessage(giveGift_);
						break;
				}
			}
		}
	}

	/// <summary>
	/// Routing-only request that implements IActorChatRequest rather than IActorRequest.
	/// </summary>
	[ETModel.Message(10619)]
	public class C2CHAT_PrivateChatMessage_All_Not_Ack : Google.Protobuf.IMessage, IActorChatRequest
	{
		private static readonly MessageParser<C2CHAT_PrivateChatMessage_All_Not_Ack> _parser = new MessageParser<C2CHAT_PrivateChatMessage_All_Not_Ack>(() => (C2CHAT_PrivateChatMessage_All_Not_Ack)MessagePool.Instance.Fetch(typeof(C2CHAT_PrivateChatMessage_All_Not_Ack)));
		public static MessageParser<C2CHAT_PrivateChatMessage_All_Not_Ack> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private long actorId_;
		public long ActorId
		{
			get { return actorId_; }
			set { actorId_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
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
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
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
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Response implementing IActorChatResponse. Its field 1 list holds M_PrivateChatMessage
	/// elements, each nesting an M_ChatMessage_TimeStamp (which nests an M_ChatMessage) and an
	/// optional M_GiveGift_Info.
	/// </summary>
	[ETModel.Message(10620)]
	public class CHAT2C_PrivateChatMessage_All_Not_Ack : Google.Protobuf.IMessage, IActorChatResponse
	{
		private static readonly MessageParser<CHAT2C_PrivateChatMessage_All_Not_Ack> _parser = new MessageParser<CHAT2C_PrivateChatMessage_All_Not_Ack>(() => (CHAT2C_PrivateChatMessage_All_Not_Ack)MessagePool.Instance.Fetch(typeof(CHAT2C_PrivateChatMessage_All_Not_Ack)));
		public static MessageParser<CHAT2C_PrivateChatMessage_All_Not_Ack> Parser { get { return _parser; } }

		/// <summary>
		/// Codec for field 1, tag 10; it builds each element through M_PrivateChatMessage.Parser.
		/// </summary>
		private static readonly FieldCodec<M_PrivateChatMessage> _repeated_messageList_codec = FieldCodec.ForMessage(10, M_PrivateChatMessage.Parser);

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private int error_;
		public int Error
		{
			get { return error_; }
			set { error_ = value; }
		}

		private string message_ = "";
		public string Message
		{
			get { return message_; }
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		/// <summary>
		/// Named MessageList so it does not clash with the string Message at field 92; it starts
		/// empty and is cleared by MergeFrom.
		/// </summary>
		private RepeatedField<M_PrivateChatMessage> messageList_ = new RepeatedField<M_PrivateChatMessage>();
		public RepeatedField<M_PrivateChatMessage> MessageList
		{
			get { return messageList_; }
			set { messageList_ = value; }
		}

		public void WriteTo(CodedOutputStream output)
		{
			// Writing recurses three levels down: each element frames its timestamp wrapper, which
			// frames its M_ChatMessage, and each level's length prefix comes from the
			// CalculateSize of the level below.
			messageList_.WriteTo(output, _repeated_messageList_codec);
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
			// Sizes are summed recursively through the same nesting, so a size error in any nested
			// type propagates into this total.
			size += messageList_.CalculateSize(_repeated_messageList_codec);
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				size += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			messageList_.Clear();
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
					case 10:
						// Each element is parsed inside its own length limit: its MergeFrom resets
						// the element, then reads tags 10 and 18 until that limit is reached.
						messageList_.AddEntriesFrom(input, _repeated_messageList_codec);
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
				}
			}
		}
	}
}
