/*
 * Defines ten network message classes that serialize themselves with Google.Protobuf coded
 * streams, each tagged through ETModel.Message with an id from 10232 to 10241. Every class follows
 * the same path: CalculateSize gives the exact byte count, WriteTo emits each non-default field as
 * a tag-value pair, and MergeFrom clears all fields and then rebuilds them from a stream until
 * ReadTag returns 0. Instances come from a static MessageParser whose factory fetches them from
 * MessagePool.Instance instead of constructing them. The envelope fields use high field numbers
 * shared across classes: in responses RpcId is field 90, Error 91 and Message 92. In requests
 * ActorId takes field 91, except in C2MP_TablePAMANInfo, where it is field 94.
 */
using ETModel;
using Google.Protobuf;

namespace ETHotfix
{
	/// <summary>
	/// Response with id 10232: a State code as field 1, plus the shared RpcId, Error and Message
	/// envelope fields.
	/// </summary>
	[ETModel.Message(10232)]
	public class MH2C_GiftPwd_Modify: Google.Protobuf.IMessage, IActorResponse 
	{
		/// <summary>
		/// MergeFrom starts by clearing every field, so a parsed result holds only what its stream
		/// carried, whichever instance the pool hands back.
		/// </summary>
		private static readonly MessageParser<MH2C_GiftPwd_Modify> _parser = new MessageParser<MH2C_GiftPwd_Modify>(() => (MH2C_GiftPwd_Modify)MessagePool.Instance.Fetch(typeof(MH2C_GiftPwd_Modify)));
		public static MessageParser<MH2C_GiftPwd_Modify> Parser { get { return _parser; } }

		/// <summary>
		/// Starts empty, not null. The Message setter rejects null through CheckNotNull, which
		/// throws ArgumentNullException, so WriteTo and CalculateSize can read Message.Length
		/// without a null test.
		/// </summary>
		private string message_ = "";

		public int RpcId { get; set; }
		public int Error { get; set; }
		public string Message
		{
			get { return message_; }
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}
		public int State { get; set; }

		/// <summary>
		/// Writes fields in ascending field-number order: State as field 1 (tag byte 8), then
		/// fields 90, 91 and 92. Raw tags are precomputed varints. For field 90 as a varint, 90*8+0
		/// = 720, which is written as 208 (720 mod 128 = 80, plus the continuation bit 128) and
		/// then 5 (720 / 128). Zero or empty values are skipped, so an all-default message writes
		/// nothing.
		/// </summary>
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
		/// The result must equal the bytes WriteTo emits; the additions run in a different order,
		/// but the sum is the same. Fields 90 to 92 need a 2-byte tag and field 1 needs a 1-byte
		/// tag. Example: State = 3 and RpcId = 300 give (1 + 1) + (2 + 2) = 6, since 300 takes two
		/// varint bytes.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				// A negative Error is sign-extended by ComputeInt32Size and WriteInt32 to ten
				// bytes, so Error = -1 adds 12 here.
				size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				size += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			if (State != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(State);
			}
			return size;
		}

		/// <summary>
		/// Unlike a usual protobuf merge, this clears every field first, so reading into a reused
		/// instance leaves nothing from its earlier contents.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			State = 0;
			RpcId = 0;
			Error = 0;
			message_ = "";
			uint tag;
			// ReadTag returns 0 when the input is exhausted, which ends the loop. A field that
			// appears twice keeps its last value.
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						State = input.ReadInt32();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 728:
						Error = input.ReadInt32();
						break;
					// 738 is field 92 with wire type 2 (92*8 + 2), a length-delimited string.
					case 738:
						Message = input.ReadString();
						break;
					// Any tag not listed above is skipped and its value discarded, so extra data
					// does not stop parsing.
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Request with id 10233 carrying an old and a new password as string fields 1 and 2, plus
	/// RpcId and ActorId.
	/// </summary>
	[ETModel.Message(10233)]
	public class C2MH_GiftPwd_Modify_Passwrod: Google.Protobuf.IMessage, IActorRequest
	{
		private static readonly MessageParser<C2MH_GiftPwd_Modify_Passwrod> _parser = new MessageParser<C2MH_GiftPwd_Modify_Passwrod>(() => (C2MH_GiftPwd_Modify_Passwrod)MessagePool.Instance.Fetch(typeof(C2MH_GiftPwd_Modify_Passwrod)));
		public static MessageParser<C2MH_GiftPwd_Modify_Passwrod> Parser { get { return _parser; } }

		/// <summary>
		/// Both password fields default to empty and their setters keep them non-null. An empty
		/// string is never written, so the receiver cannot tell an empty password from an absent
		/// one.
		/// </summary>
		private string oldPassword_ = "";
		private string password_ = "";

		public string OldPassword
		{
			get { return oldPassword_; }
			set { oldPassword_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}
		public string Password
		{
			get { return password_; }
			set { password_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}
		public int RpcId { get; set; }
		public long ActorId { get; set; }

		/// <summary>
		/// String fields 1 and 2 use tags 10 and 18 (field*8 + wire type 2). ActorId uses raw tag
		/// 216,5, which is field 91, the number Error takes in the responses.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (OldPassword.Length != 0)
			{
				output.WriteRawTag(10);
				output.WriteString(OldPassword);
			}
			if (Password.Length != 0)
			{
				output.WriteRawTag(18);
				output.WriteString(Password);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt64(ActorId);
			}
		}

		/// <summary>
		/// A string costs its length prefix plus its UTF-8 bytes. For example, OldPassword "abc"
		/// adds 1 + (1 + 3) = 5.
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
			if (OldPassword.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(OldPassword);
			}
			if (Password.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(Password);
			}
			return size;
		}

		/// <summary>
		/// Tags 10 and 18 map to the two strings, and 728 reads ActorId as a 64-bit varint.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			oldPassword_ = "";
			password_ = "";
			RpcId = 0;
			ActorId = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 10:
						OldPassword = input.ReadString();
						break;
					case 18:
						Password = input.ReadString();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 728:
						ActorId = input.ReadInt64();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Response with id 10234 whose layout matches MH2C_GiftPwd_Modify field for field: State as
	/// field 1, and RpcId, Error and Message as fields 90 to 92.
	/// </summary>
	[ETModel.Message(10234)]
	public class MH2C_GiftPwd_Modify_Passwrod: Google.Protobuf.IMessage, IActorResponse 
	{
		private static readonly MessageParser<MH2C_GiftPwd_Modify_Passwrod> _parser = new MessageParser<MH2C_GiftPwd_Modify_Passwrod>(() => (MH2C_GiftPwd_Modify_Passwrod)MessagePool.Instance.Fetch(typeof(MH2C_GiftPwd_Modify_Passwrod)));
		public static MessageParser<MH2C_GiftPwd_Modify_Passwrod> Parser { get { return _parser; } }

		private string message_ = "";

		public int RpcId { get; set; }
		public int Error { get; set; }
		public string Message
		{
			get { return message_; }
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}
		public int State { get; set; }

		/// <summary>
		/// A State of 0 is omitted and reads back as 0 after MergeFrom's reset, so a zero State
		/// cannot be told apart from an absent one.
		/// </summary>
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
			if (State != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(State);
			}
			return size;
		}

		/// <summary>
		/// Reset first, then fill from tags 8, 720, 728 and 738; any other tag is skipped.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			State = 0;
			RpcId = 0;
			Error = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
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
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}
	
	/// <summary>
	/// Message with id 10235 that implements IActorMessage rather than IActorRequest, yet still
	/// carries RpcId and ActorId. It has no payload fields of its own.
	/// </summary>
	[ETModel.Message(10235)]
	public class C2MH_GiftGuide: Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<C2MH_GiftGuide> _parser = new MessageParser<C2MH_GiftGuide>(() => (C2MH_GiftGuide)MessagePool.Instance.Fetch(typeof(C2MH_GiftGuide)));
		public static MessageParser<C2MH_GiftGuide> Parser { get { return _parser; } }

		public int RpcId { get; set; }
		public long ActorId { get; set; }

		/// <summary>
		/// With both values zero this writes nothing and CalculateSize returns 0, so the message is
		/// zero bytes on the wire.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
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
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		/// <summary>
		/// Only tags 720 and 728 are recognised; everything else is skipped.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			RpcId = 0;
			ActorId = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 728:
						ActorId = input.ReadInt64();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}
	
	/// <summary>
	/// Request with id 10236 carrying a ProductId string as field 1, alongside RpcId and ActorId.
	/// </summary>
	[ETModel.Message(10236)]
	public class C2MH_GiftBag_Query: Google.Protobuf.IMessage, IActorRequest
	{
		private static readonly MessageParser<C2MH_GiftBag_Query> _parser = new MessageParser<C2MH_GiftBag_Query>(() => (C2MH_GiftBag_Query)MessagePool.Instance.Fetch(typeof(C2MH_GiftBag_Query)));
		public static MessageParser<C2MH_GiftBag_Query> Parser { get { return _parser; } }

		/// <summary>
		/// ProductId defaults to empty, and an empty id is left out of the output entirely.
		/// </summary>
		private string productId_ = "";

		public string ProductId
		{
			get { return productId_; }
			set { productId_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}
        
		public int RpcId { get; set; }
		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (ProductId.Length != 0)
			{
				output.WriteRawTag(10);
				output.WriteString(ProductId);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt64(ActorId);
			}
		}

		/// <summary>
		/// A ten-character ASCII ProductId adds 1 + (1 + 10) = 12 bytes.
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
			if (ProductId.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(ProductId);
			}
			return size;
		}

		/// <summary>
		/// Tag 10 is field 1, length-delimited, read as the ProductId string.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			productId_ = "";
			RpcId = 0;
			ActorId = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 10:
						ProductId = input.ReadString();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 728:
						ActorId = input.ReadInt64();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}
	
	/// <summary>
	/// Response with id 10237, using the same four-field layout as the other State responses.
	/// </summary>
	[ETModel.Message(10237)]
	public class MH2C_GiftBag_Query: Google.Protobuf.IMessage, IActorResponse 
	{
		private static readonly MessageParser<MH2C_GiftBag_Query> _parser = new MessageParser<MH2C_GiftBag_Query>(() => (MH2C_GiftBag_Query)MessagePool.Instance.Fetch(typeof(MH2C_GiftBag_Query)));
		public static MessageParser<MH2C_GiftBag_Query> Parser { get { return _parser; } }

		private string message_ = "";

		public int RpcId { get; set; }
		public int Error { get; set; }
		public string Message
		{
			get { return message_; }
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}
		public int State { get; set; }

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
		/// Example: Error = 1 and Message "ok" give (2 + 1) + (2 + 1 + 2) = 8.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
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
			if (State != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(State);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			State = 0;
			RpcId = 0;
			Error = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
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
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}
    
	/// <summary>
	/// Map request with id 10238 implementing IActorMapRequest. Its only fields are RpcId and
	/// ActorId.
	/// </summary>
	[ETModel.Message(10238)]
	public class C2MP_TablePAMANInfo: Google.Protobuf.IMessage, IActorMapRequest
	{
		private static readonly MessageParser<C2MP_TablePAMANInfo> _parser = new MessageParser<C2MP_TablePAMANInfo>(() => (C2MP_TablePAMANInfo)MessagePool.Instance.Fetch(typeof(C2MP_TablePAMANInfo)));
		public static MessageParser<C2MP_TablePAMANInfo> Parser { get { return _parser; } }

		public int RpcId { get; set; }
		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				// ActorId is written as field 94 (raw tag 240,5, value 752), not field 91 as in
				// the other requests here. MergeFrom reads 752 to match, so a stream carrying
				// ActorId under tag 728 would have it skipped as an unlisted field.
				output.WriteRawTag(240, 5);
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
		/// Recognises 720 for RpcId and 752 for ActorId.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			RpcId = 0;
			ActorId = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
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

	/// <summary>
	/// Map response with id 10239 carrying Gold, MachineBonus, GourdType and Bet as fields 1 to 4,
	/// alongside the envelope fields.
	/// </summary>
	[ETModel.Message(10239)]
	public class MP2C_TablePAMANInfo: Google.Protobuf.IMessage, IActorMapResponse 
	{
		private static readonly MessageParser<MP2C_TablePAMANInfo> _parser = new MessageParser<MP2C_TablePAMANInfo>(() => (MP2C_TablePAMANInfo)MessagePool.Instance.Fetch(typeof(MP2C_TablePAMANInfo)));
		public static MessageParser<MP2C_TablePAMANInfo> Parser { get { return _parser; } }

		private string message_ = "";

		public int RpcId { get; set; }
		public int Error { get; set; }
		public string Message
		{
			get { return message_; }
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}
		/// <summary>
		/// Gold, MachineBonus and Bet are 64-bit and go through WriteInt64, while GourdType is
		/// 32-bit. Each is omitted when zero.
		/// </summary>
		public long Gold { get; set; }
		public long MachineBonus { get; set; }
		public int GourdType { get; set; }
		public long Bet { get; set; }

		/// <summary>
		/// Fields 1 to 4 are varints with one-byte tags 8, 16, 24 and 32 (field*8).
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (Gold != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(Gold);
			}
			if (MachineBonus != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(MachineBonus);
			}
			if (GourdType != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(GourdType);
			}
			if (Bet != 0L)
			{
				output.WriteRawTag(32);
				output.WriteInt64(Bet);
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
		/// Example: Gold = 1000 and Bet = 50 add (1 + 2) + (1 + 1) = 5, since 1000 needs two varint
		/// bytes and 50 needs one.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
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
			if (Gold != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
			}
			if (MachineBonus != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(MachineBonus);
			}
			if (GourdType != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(GourdType);
			}
			if (Bet != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Bet);
			}
			return size;
		}

		/// <summary>
		/// All seven fields are cleared before reading, so a response that omits a zero value still
		/// reads back as 0.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			Gold = 0L;
			MachineBonus = 0L;
			GourdType = 0;
			Bet = 0L;
			RpcId = 0;
			Error = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						Gold = input.ReadInt64();
						break;
					case 16:
						MachineBonus = input.ReadInt64();
						break;
					case 24:
						GourdType = input.ReadInt32();
						break;
					case 32:
						Bet = input.ReadInt64();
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
    
	/// <summary>
	/// Map request with id 10240: Bet is a 32-bit field 1 here, while MP2C_TablePAMANInfo carries
	/// Bet as 64-bit. ActorId uses field 91.
	/// </summary>
	[ETModel.Message(10240)]
	public class C2MP_PAMAN_Switch_Bet: Google.Protobuf.IMessage, IActorMapRequest
	{
		private static readonly MessageParser<C2MP_PAMAN_Switch_Bet> _parser = new MessageParser<C2MP_PAMAN_Switch_Bet>(() => (C2MP_PAMAN_Switch_Bet)MessagePool.Instance.Fetch(typeof(C2MP_PAMAN_Switch_Bet)));
		public static MessageParser<C2MP_PAMAN_Switch_Bet> Parser { get { return _parser; } }

		public int Bet { get; set; }
		public int RpcId { get; set; }
		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (Bet != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(Bet);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0L)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt64(ActorId);
			}
		}

		/// <summary>
		/// Bet = 100 adds 1 + 1 = 2 bytes, since values below 128 fit in one varint byte.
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
			if (Bet != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Bet);
			}
			return size;
		}

		/// <summary>
		/// Tag 8 reads Bet, 720 reads RpcId and 728 reads ActorId; other tags are skipped.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			Bet = 0;
			RpcId = 0;
			ActorId = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						Bet = input.ReadInt32();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 728:
						ActorId = input.ReadInt64();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Map response with id 10241: State as field 1 and a 64-bit MachineBonus as field 2, plus the
	/// envelope.
	/// </summary>
	[ETModel.Message(10241)]
	public class MP2C_PAMAN_Switch_Bet: Google.Protobuf.IMessage, IActorMapResponse 
	{
		private static readonly MessageParser<MP2C_PAMAN_Switch_Bet> _parser = new MessageParser<MP2C_PAMAN_Switch_Bet>(() => (MP2C_PAMAN_Switch_Bet)MessagePool.Instance.Fetch(typeof(MP2C_PAMAN_Switch_Bet)));
		public static MessageParser<MP2C_PAMAN_Switch_Bet> Parser { get { return _parser; } }

		private string message_ = "";

		public int RpcId { get; set; }
		public int Error { get; set; }
		public string Message
		{
			get { return message_; }
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}
		public int State { get; set; }
		public long MachineBonus { get; set; }

		/// <summary>
		/// Fields 1 and 2 go out before envelope fields 90 to 92, keeping ascending field order.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(State);
			}
			if (MachineBonus != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(MachineBonus);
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
		/// MachineBonus uses ComputeInt64Size to match WriteInt64, so a negative value costs ten
		/// bytes plus its one-byte tag.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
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
			if (State != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(State);
			}
			if (MachineBonus != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(MachineBonus);
			}
			return size;
		}

		/// <summary>
		/// Tag 16 is field 2 as a varint, read as a 64-bit value to match how WriteTo encodes
		/// MachineBonus.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			State = 0;
			MachineBonus = 0L;
			RpcId = 0;
			Error = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						State = input.ReadInt32();
						break;
					case 16:
						MachineBonus = input.ReadInt64();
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
