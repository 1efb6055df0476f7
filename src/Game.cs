/*
 * Defines protobuf wire messages: an activity push, a family of Christmas info, sign and exchange
 * requests and responses, a shared item entry, and an account lookup request. Each class is
 * serialised by hand through Google.Protobuf's coded streams. Every class pairs WriteTo with
 * CalculateSize, which must agree byte for byte, and has a MergeFrom that resets its fields and
 * then reads tags until the input ends, skipping unknown ones. Instances are built through each
 * static Parser from MessagePool, and the classes with lists return old entries to that pool
 * before clearing them. The shared RpcId, Error, Message and ActorId fields use field numbers 90,
 * 91, 92 and 94, apart from each message's own fields 1 to 4.
 */
using Google.Protobuf;
using ETModel;


namespace ETHotfix
{
	/// <summary>
	/// Carries a repeated list of M_Activity_Info as field 1 plus RpcId as field 90 and ActorId as
	/// field 94; the attribute numbers on the classes below run 10469 to 10477, one per class.
	/// </summary>
	[ETModel.MessageAttribute(10469)]
	public class C_Activity_Push: Google.Protobuf.IMessage, IActorMessage
	{
	  /// <summary>
	  /// Parsing through this parser starts from an instance taken from MessagePool instead of a
	  /// new object, and such an instance may already hold values, which is why MergeFrom resets
	  /// every field before reading.
	  /// </summary>
	  public static MessageParser<C_Activity_Push> Parser => _parser;
		private static readonly MessageParser<C_Activity_Push> _parser = new MessageParser<C_Activity_Push>(() => (C_Activity_Push) MessagePool.Instance.Fetch(typeof(C_Activity_Push)));

		private int rpcId_;

		public int RpcId { get => rpcId_;set { rpcId_ = value; } }

		private long actorId_;

		public long ActorId { get => actorId_;set { actorId_ = value; } }

		/// <summary>
		/// Starts as an empty list; WriteTo, CalculateSize and MergeFrom all use it directly, so
		/// anything assigned through Infos must be a list, not null.
		/// </summary>
		private Google.Protobuf.Collections.RepeatedField<M_Activity_Info> infos_ = new Google.Protobuf.Collections.RepeatedField<M_Activity_Info>();

		/// <summary>
		/// Codec for field 1 with wire type 2, so tag 10 = (1 &lt;&lt; 3) | 2; each entry is
		/// written length-prefixed and read back through M_Activity_Info.Parser.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<M_Activity_Info> _repeated_infos_codec = Google.Protobuf.FieldCodec.ForMessage(10, M_Activity_Info.Parser);

		public Google.Protobuf.Collections.RepeatedField<M_Activity_Info> Infos { get => infos_; set => infos_ = value; }

		/// <summary>
		/// Writes fields in ascending field-number order (list, then 90, then 94), each scalar only
		/// when nonzero, so default values cost no bytes.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
		  infos_.WriteTo(output, _repeated_infos_codec);
		  if (RpcId != 0)
		  {
		            // Bytes 208, 5 are the varint form of tag 720 = (90 << 3) | 0: the low seven
		            // bits of 720 are 80, plus the continuation bit 128 gives 208, and 720 >> 7
		            // gives 5.
		            output.WriteRawTag(208, 5);
		            output.WriteInt32(RpcId);
		  }
		  if (ActorId != 0)
		  {
		            // 240, 5 encodes tag 752 = (94 << 3) | 0: 752 - 640 = 112, plus 128 gives 240,
		            // and 752 >> 7 gives 5.
		            output.WriteRawTag(240, 5);
		            output.WriteInt64(ActorId);
		  }
		}

		/// <summary>
		/// Must total exactly what WriteTo emits even though it adds the terms in another order.
		/// Example: RpcId = 5, ActorId = 0 and no infos gives 2 tag bytes + 1 value byte = 3.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				// The 2 is the two-byte tag every field number above 15 needs; a negative int32 is
				// sign-extended to 10 value bytes, so RpcId = -1 adds 12.
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			// Counts each entry's tag byte, length prefix and body; an empty list adds 0.
			size += infos_.CalculateSize(_repeated_infos_codec);
			return size;
		}

		/// <summary>
		/// Replaces rather than merges: old entries go back to MessagePool and both scalars are
		/// zeroed before any tag is read.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			uint tag;
			// Recycling has to happen before Clear, because Clear drops the only references to the
			// entries; recycled entries must not be used again through this message.
			for (int i = 0; i < infos_.Count; ++i)
			{
			    MessagePool.Instance.Recycle(infos_[i]);
			}
			infos_.Clear();
			rpcId_ = 0;
			actorId_ = 0;
			// ReadTag yields 0 at the end of input, which ends the loop; each case label is a full
			// tag, the field number shifted left by 3 plus the wire type.
			while ((tag = input.ReadTag()) != 0)
			{
			switch(tag) {
				 default:
				// Unknown fields are skipped and not kept, so writing the message again drops
				// them.
				input.SkipLastField();
				break;
				 case 10:
				// Appends, so if field 1 appears in several runs in the stream, the entries from
				// all of them accumulate in order.
				infos_.AddEntriesFrom(input, _repeated_infos_codec);
				break;
				 case 720:
				RpcId = input.ReadInt32();
				break;
				 case 752:
				ActorId = input.ReadInt64();
				break;
			}
			}
		}

	}

	/// <summary>
	/// A two-field entry, Id as field 1 and Num as field 2, used as the element type of the Items
	/// lists in the responses below.
	/// </summary>
	[ETModel.MessageAttribute(10470)]
	public class M_Good_Item: Google.Protobuf.IMessage
	{
	  public static MessageParser<M_Good_Item> Parser => _parser;
		private static readonly MessageParser<M_Good_Item> _parser = new MessageParser<M_Good_Item>(() => (M_Good_Item) MessagePool.Instance.Fetch(typeof(M_Good_Item)));

		private int id_;

		public int Id { get => id_;set { id_ = value; } }

		private int num_;

		public int Num { get => num_;set { num_ = value; } }

		/// <summary>
		/// Tags 8 and 16 are fields 1 and 2 with wire type 0; each fits in one byte.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
		  if (Id != 0)
		  {
		            output.WriteRawTag(8);
		            output.WriteInt32(Id);
		  }
		  if (Num != 0)
		  {
		            output.WriteRawTag(16);
		            output.WriteInt32(Num);
		  }
		}

		/// <summary>
		/// Example: Id = 300, Num = 0 gives 1 tag byte + 2 value bytes, since 300 needs two 7-bit
		/// groups, for a total of 3.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (Id != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Id);
			}
			if (Num != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Num);
			}
			return size;
		}

		/// <summary>
		/// There is no nested state here, so resetting the two ints is all the reset needed.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			id_ = 0;
			num_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
			switch(tag) {
				 default:
				input.SkipLastField();
				break;
				 case 8:
				Id = input.ReadInt32();
				break;
				 case 16:
				Num = input.ReadInt32();
				break;
			}
			}
		}

	}

	/// <summary>
	/// A request with only RpcId and ActorId; with both at zero it serialises to zero bytes.
	/// </summary>
	[ETModel.MessageAttribute(10471)]
	public class C2MH_Info_Christmas: Google.Protobuf.IMessage, IActorRequest
	{
	  public static MessageParser<C2MH_Info_Christmas> Parser => _parser;
		private static readonly MessageParser<C2MH_Info_Christmas> _parser = new MessageParser<C2MH_Info_Christmas>(() => (C2MH_Info_Christmas) MessagePool.Instance.Fetch(typeof(C2MH_Info_Christmas)));

		private int rpcId_;

		public int RpcId { get => rpcId_;set { rpcId_ = value; } }

		private long actorId_;

		public long ActorId { get => actorId_;set { actorId_ = value; } }

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
		  if (RpcId != 0)
		  {
		            output.WriteRawTag(208, 5);
		            output.WriteInt32(RpcId);
		  }
		  if (ActorId != 0)
		  {
		            output.WriteRawTag(240, 5);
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
			return size;
		}

		/// <summary>
		/// Zeroing first means a pooled instance read from an empty stream ends with both fields at
		/// 0, not at the values of an earlier use.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			rpcId_ = 0;
			actorId_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
			switch(tag) {
				 default:
				input.SkipLastField();
				break;
				 case 720:
				RpcId = input.ReadInt32();
				break;
				 case 752:
				ActorId = input.ReadInt64();
				break;
			}
			}
		}

	}

	/// <summary>
	/// Response with State (1), Items (2), SignInDays (3), IsSignIn (4) and the shared RpcId (90),
	/// Error (91) and Message (92).
	/// </summary>
	[ETModel.MessageAttribute(10472)]
	public class MH2C_Info_Christmas: Google.Protobuf.IMessage, IActorResponse
	{
	  public static MessageParser<MH2C_Info_Christmas> Parser => _parser;
		private static readonly MessageParser<MH2C_Info_Christmas> _parser = new MessageParser<MH2C_Info_Christmas>(() => (MH2C_Info_Christmas) MessagePool.Instance.Fetch(typeof(MH2C_Info_Christmas)));

		private int rpcId_;

		public int RpcId { get => rpcId_;set { rpcId_ = value; } }

		private int error_;

		public int Error { get => error_;set { error_ = value; } }

		private string message_ = "";

		/// <summary>
		/// CheckNotNull throws ArgumentNullException on null, so Message is never null and the
		/// Message.Length checks in WriteTo and CalculateSize hold.
		/// </summary>
		public string Message { get => message_;set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); } }

		private int state_;

		public int State { get => state_;set { state_ = value; } }

		private Google.Protobuf.Collections.RepeatedField<M_Good_Item> items_ = new Google.Protobuf.Collections.RepeatedField<M_Good_Item>();

		/// <summary>
		/// Tag 18 = (2 &lt;&lt; 3) | 2: Items is field 2, written length-delimited.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<M_Good_Item> _repeated_items_codec = Google.Protobuf.FieldCodec.ForMessage(18, M_Good_Item.Parser);

		public Google.Protobuf.Collections.RepeatedField<M_Good_Item> Items { get => items_; set => items_ = value; }

		private int signInDays_;

		public int SignInDays { get => signInDays_;set { signInDays_ = value; } }

		private bool isSignIn_;

		public bool IsSignIn { get => isSignIn_;set { isSignIn_ = value; } }

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
		  if (State != 0)
		  {
		            output.WriteRawTag(8);
		            output.WriteInt32(State);
		  }
		  // Written between fields 1 and 3 to keep field numbers ascending; an empty list writes
		  // nothing.
		  items_.WriteTo(output, _repeated_items_codec);
		  if (SignInDays != 0)
		  {
		            output.WriteRawTag(24);
		            output.WriteInt32(SignInDays);
		  }
		  // Only true is written; false is the default and is left out.
		  if (IsSignIn != false)
		  {
		            output.WriteRawTag(32);
		            output.WriteBool(IsSignIn);
		  }
		  if (RpcId != 0)
		  {
		            output.WriteRawTag(208, 5);
		            output.WriteInt32(RpcId);
		  }
		  if (Error != 0)
		  {
		            // 216, 5 encodes tag 728 = (91 << 3) | 0 for Error.
		            output.WriteRawTag(216, 5);
		            output.WriteInt32(Error);
		  }
		  if (Message.Length != 0)
		  {
		            // 226, 5 encodes tag 738 = (92 << 3) | 2: Message is field 92 as a
		            // length-delimited UTF-8 string.
		            output.WriteRawTag(226, 5);
		            output.WriteString(Message);
		  }
		}

		/// <summary>
		/// Example: State = 1, IsSignIn = true and Message "ok" give (1 + 1) + (1 + 1) + (2 + 1
		/// length byte + 2 text bytes) = 9.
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
			size += items_.CalculateSize(_repeated_items_codec);
			if (SignInDays != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(SignInDays);
			}
			if (IsSignIn != false)
			{
				// One tag byte plus one byte for the bool value.
				size += 1 + 1;
			}
			return size;
		}

		/// <summary>
		/// Resets all seven fields before reading and recycles the old Items entries first, so a
		/// pooled instance keeps nothing from an earlier parse.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			state_ = 0;
			for (int i = 0; i < items_.Count; ++i)
			{
			    MessagePool.Instance.Recycle(items_[i]);
			}
			items_.Clear();
			signInDays_ = 0;
			isSignIn_ = false;
			rpcId_ = 0;
			error_ = 0;
			// Reset to the empty string rather than null, keeping the same rule the Message setter
			// enforces.
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
			switch(tag) {
				 default:
				input.SkipLastField();
				break;
				 case 8:
				State = input.ReadInt32();
				break;
				 case 18:
				items_.AddEntriesFrom(input, _repeated_items_codec);
				break;
				 case 24:
				SignInDays = input.ReadInt32();
				break;
				 case 32:
				// ReadBool treats any nonzero varint as true.
				IsSignIn = input.ReadBool();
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
	/// Encodes byte for byte like C2MH_Info_Christmas (RpcId at 90, ActorId at 94), so in this code
	/// only the class and its attribute number tell the two apart.
	/// </summary>
	[ETModel.MessageAttribute(10473)]
	public class C2MH_Sign_Christmas: Google.Protobuf.IMessage, IActorRequest
	{
	  public static MessageParser<C2MH_Sign_Christmas> Parser => _parser;
		private static readonly MessageParser<C2MH_Sign_Christmas> _parser = new MessageParser<C2MH_Sign_Christmas>(() => (C2MH_Sign_Christmas) MessagePool.Instance.Fetch(typeof(C2MH_Sign_Christmas)));

		private int rpcId_;

		public int RpcId { get => rpcId_;set { rpcId_ = value; } }

		private long actorId_;

		public long ActorId { get => actorId_;set { actorId_ = value; } }

		/// <summary>
		/// Writes nothing when both fields are zero; otherwise each takes a two-byte tag plus its
		/// varint.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
		  if (RpcId != 0)
		  {
		            output.WriteRawTag(208, 5);
		            output.WriteInt32(RpcId);
		  }
		  if (ActorId != 0)
		  {
		            output.WriteRawTag(240, 5);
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
			return size;
		}

		/// <summary>
		/// Resets both fields before reading, and drops any unknown field through SkipLastField.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			rpcId_ = 0;
			actorId_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
			switch(tag) {
				 default:
				input.SkipLastField();
				break;
				 case 720:
				RpcId = input.ReadInt32();
				break;
				 case 752:
				ActorId = input.ReadInt64();
				break;
			}
			}
		}

	}

	/// <summary>
	/// Same fields, field numbers and Items codec as MH2C_Info_Christmas; the two layouts are
	/// declared separately, so editing one leaves the other unchanged.
	/// </summary>
	[ETModel.MessageAttribute(10474)]
	public class MH2C_Sign_Christmas: Google.Protobuf.IMessage, IActorResponse
	{
	  public static MessageParser<MH2C_Sign_Christmas> Parser => _parser;
		private static readonly MessageParser<MH2C_Sign_Christmas> _parser = new MessageParser<MH2C_Sign_Christmas>(() => (MH2C_Sign_Christmas) MessagePool.Instance.Fetch(typeof(MH2C_Sign_Christmas)));

		private int rpcId_;

		public int RpcId { get => rpcId_;set { rpcId_ = value; } }

		private int error_;

		public int Error { get => error_;set { error_ = value; } }

		private string message_ = "";

		public string Message { get => message_;set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); } }

		private int state_;

		public int State { get => state_;set { state_ = value; } }

		private Google.Protobuf.Collections.RepeatedField<M_Good_Item> items_ = new Google.Protobuf.Collections.RepeatedField<M_Good_Item>();

		private static readonly Google.Protobuf.FieldCodec<M_Good_Item> _repeated_items_codec = Google.Protobuf.FieldCodec.ForMessage(18, M_Good_Item.Parser);

		public Google.Protobuf.Collections.RepeatedField<M_Good_Item> Items { get => items_; set => items_ = value; }

		private int signInDays_;

		public int SignInDays { get => signInDays_;set { signInDays_ = value; } }

		private bool isSignIn_;

		public bool IsSignIn { get => isSignIn_;set { isSignIn_ = value; } }

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
		  if (State != 0)
		  {
		            output.WriteRawTag(8);
		            output.WriteInt32(State);
		  }
		  items_.WriteTo(output, _repeated_items_codec);
		  if (SignInDays != 0)
		  {
		            output.WriteRawTag(24);
		            output.WriteInt32(SignInDays);
		  }
		  if (IsSignIn != false)
		  {
		            output.WriteRawTag(32);
		            output.WriteBool(IsSignIn);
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
		  // An empty Message is left out, so a reader gets "" either way.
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
			size += items_.CalculateSize(_repeated_items_codec);
			if (SignInDays != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(SignInDays);
			}
			if (IsSignIn != false)
			{
				size += 1 + 1;
			}
			return size;
		}

		/// <summary>
		/// Same reset-then-read order as the info response: scalars zeroed, Items recycled and
		/// cleared, and only then the tag loop.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			state_ = 0;
			for (int i = 0; i < items_.Count; ++i)
			{
			    MessagePool.Instance.Recycle(items_[i]);
			}
			items_.Clear();
			signInDays_ = 0;
			isSignIn_ = false;
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
			switch(tag) {
				 default:
				input.SkipLastField();
				break;
				 case 8:
				State = input.ReadInt32();
				break;
				 case 18:
				items_.AddEntriesFrom(input, _repeated_items_codec);
				break;
				 case 24:
				SignInDays = input.ReadInt32();
				break;
				 case 32:
				IsSignIn = input.ReadBool();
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
	/// A request that adds Type (field 1) and Num (field 2) to the shared RpcId and ActorId.
	/// </summary>
	[ETModel.MessageAttribute(10475)]
	public class C2MH_Exchange_Christmas: Google.Protobuf.IMessage, IActorRequest
	{
	  public static MessageParser<C2MH_Exchange_Christmas> Parser => _parser;
		private static readonly MessageParser<C2MH_Exchange_Christmas> _parser = new MessageParser<C2MH_Exchange_Christmas>(() => (C2MH_Exchange_Christmas) MessagePool.Instance.Fetch(typeof(C2MH_Exchange_Christmas)));

		private int rpcId_;

		public int RpcId { get => rpcId_;set { rpcId_ = value; } }

		private long actorId_;

		public long ActorId { get => actorId_;set { actorId_ = value; } }

		private int type_;

		public int Type { get => type_;set { type_ = value; } }

		private int num_;

		public int Num { get => num_;set { num_ = value; } }

		/// <summary>
		/// Example: Type = 2, Num = 3 and RpcId = 7 write 8, 2, 16, 3, 208, 5, 7, seven bytes,
		/// matching CalculateSize's 2 + 2 + 3.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
		  if (Type != 0)
		  {
		            output.WriteRawTag(8);
		            output.WriteInt32(Type);
		  }
		  if (Num != 0)
		  {
		            output.WriteRawTag(16);
		            output.WriteInt32(Num);
		  }
		  if (RpcId != 0)
		  {
		            output.WriteRawTag(208, 5);
		            output.WriteInt32(RpcId);
		  }
		  if (ActorId != 0)
		  {
		            output.WriteRawTag(240, 5);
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
			if (Type != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Type);
			}
			if (Num != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Num);
			}
			return size;
		}

		/// <summary>
		/// Resets all four fields before reading; Type and Num use one-byte tags 8 and 16, and the
		/// shared fields use tags 720 and 752.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			type_ = 0;
			num_ = 0;
			rpcId_ = 0;
			actorId_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
			switch(tag) {
				 default:
				input.SkipLastField();
				break;
				 case 8:
				Type = input.ReadInt32();
				break;
				 case 16:
				Num = input.ReadInt32();
				break;
				 case 720:
				RpcId = input.ReadInt32();
				break;
				 case 752:
				ActorId = input.ReadInt64();
				break;
			}
			}
		}

	}

	/// <summary>
	/// A response where Gold is field 2 as an int64 and Items moves to field 3, unlike the other
	/// two responses, which keep Items at field 2.
	/// </summary>
	[ETModel.MessageAttribute(10476)]
	public class MH2C_Exchange_Christmas: Google.Protobuf.IMessage, IActorResponse
	{
	  public static MessageParser<MH2C_Exchange_Christmas> Parser => _parser;
		private static readonly MessageParser<MH2C_Exchange_Christmas> _parser = new MessageParser<MH2C_Exchange_Christmas>(() => (MH2C_Exchange_Christmas) MessagePool.Instance.Fetch(typeof(MH2C_Exchange_Christmas)));

		private int rpcId_;

		public int RpcId { get => rpcId_;set { rpcId_ = value; } }

		private int error_;

		public int Error { get => error_;set { error_ = value; } }

		private string message_ = "";

		public string Message { get => message_;set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); } }

		private int state_;

		public int State { get => state_;set { state_ = value; } }

		private long gold_;

		public long Gold { get => gold_;set { gold_ = value; } }

		private Google.Protobuf.Collections.RepeatedField<M_Good_Item> items_ = new Google.Protobuf.Collections.RepeatedField<M_Good_Item>();

		/// <summary>
		/// Tag 26 = (3 &lt;&lt; 3) | 2; Items here is field 3, so this codec and the tag 18 codec
		/// of the other responses cannot be swapped.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<M_Good_Item> _repeated_items_codec = Google.Protobuf.FieldCodec.ForMessage(26, M_Good_Item.Parser);

		public Google.Protobuf.Collections.RepeatedField<M_Good_Item> Items { get => items_; set => items_ = value; }

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
		  if (State != 0)
		  {
		            output.WriteRawTag(8);
		            output.WriteInt32(State);
		  }
		  if (Gold != 0)
		  {
		            output.WriteRawTag(16);
		            // Gold is written as a plain int64 varint, so a negative amount takes 10 value
		            // bytes and a value below 128 takes 1.
		            output.WriteInt64(Gold);
		  }
		  items_.WriteTo(output, _repeated_items_codec);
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
			if (Gold != 0)
			{
				// Matches WriteTo: a one-byte tag plus the int64 varint, for example 1 + 2 = 3
				// bytes for Gold = 200.
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Gold);
			}
			size += items_.CalculateSize(_repeated_items_codec);
			return size;
		}

		/// <summary>
		/// Zeroes State and Gold, recycles and clears Items, and resets RpcId, Error and Message
		/// before any tag is read.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			state_ = 0;
			gold_ = 0;
			for (int i = 0; i < items_.Count; ++i)
			{
			    MessagePool.Instance.Recycle(items_[i]);
			}
			items_.Clear();
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
			switch(tag) {
				 default:
				input.SkipLastField();
				break;
				 case 8:
				State = input.ReadInt32();
				break;
				 case 16:
				Gold = input.ReadInt64();
				break;
				 case 26:
				items_.AddEntriesFrom(input, _repeated_items_codec);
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
	/// A request with AccountId as field 1 (int64) and RpcId as field 90; unlike the other requests
	/// it has no ActorId field.
	/// </summary>
	[ETModel.MessageAttribute(10477)]
	public class MP2MH_Christmas_Get: Google.Protobuf.IMessage, IRequest
	{
	  public static MessageParser<MP2MH_Christmas_Get> Parser => _parser;
		private static readonly MessageParser<MP2MH_Christmas_Get> _parser = new MessageParser<MP2MH_Christmas_Get>(() => (MP2MH_Christmas_Get) MessagePool.Instance.Fetch(typeof(MP2MH_Christmas_Get)));

		private int rpcId_;

		public int RpcId { get => rpcId_;set { rpcId_ = value; } }

		private long accountId_;

		public long AccountId { get => accountId_;set { accountId_ = value; } }

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
		  // AccountId is written first as field 1, then RpcId as field 90, keeping field numbers
		  // ascending.
		  if (AccountId != 0)
		  {
		            output.WriteRawTag(8);
		            output.WriteInt64(AccountId);
		  }
		  if (RpcId != 0)
		  {
		            output.WriteRawTag(208, 5);
		            output.WriteInt32(RpcId);
		  }
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (AccountId != 0)
			{
				// A one-byte tag because field 1 is below 16; AccountId = 1000 adds 1 + 2 = 3
				// bytes.
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(AccountId);
			}
			return size;
		}

		/// <summary>
		/// Resets both fields before reading; a stream carrying tag 752 is not read as ActorId here
		/// but skipped by the default case.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			accountId_ = 0;
			rpcId_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
			switch(tag) {
				 default:
				input.SkipLastField();
				break;
				 case 8:
				AccountId = input.ReadInt64();
				break;
				 case 720:
				RpcId = input.ReadInt32();
				break;
			}
			}
		}

	}

}
