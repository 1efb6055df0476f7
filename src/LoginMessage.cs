/*
 * Defines hand-written protobuf messages for a login flow, a gate login, a profile request, phone
 * verification codes, a password reset and an account's security answers, each mapping scalar,
 * string or repeated fields to Google.Protobuf tags. Every class follows the same contract: a
 * static parser whose factory fetches instances from MessagePool, properties backed by private
 * fields, and three methods. CalculateSize and WriteTo must skip exactly the same default-valued
 * fields, and WriteTo writes them in field-number order. MergeFrom resets every field, then reads
 * tags until the input ends. Requests and responses carry RpcId on field 90, responses add Error
 * and Message on fields 91 and 92, and actor messages add ActorId on field 93.
 */
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	/// <summary>The realm's answer to C2R_Login: the gate address and key, or the verify questions to answer first.</summary>
	[ETModel.Message(10544)]
	public class R2C_Login : Google.Protobuf.IMessage, IResponse
	{
		/// <summary>
		/// Instances come from MessagePool.Instance.Fetch rather than a constructor. MergeFrom
		/// therefore clears every field first, so a parsed result depends only on the bytes read
		/// and not on whatever the fetched object already held.
		/// </summary>
		private static readonly MessageParser<R2C_Login> _parser = new MessageParser<R2C_Login>(() => (R2C_Login)MessagePool.Instance.Fetch(typeof(R2C_Login)));
		public static MessageParser<R2C_Login> Parser { get { return _parser; } }

		/// <summary>
		/// Built with tag 34, which is field 4 with wire type 2 (4 &lt;&lt; 3 | 2 = 34). WriteTo
		/// therefore emits the list packed: one tag, one byte length, then each int as a varint.
		/// </summary>
		private static readonly FieldCodec<int> _repeated_verifyInfo_codec = FieldCodec.ForInt32(34);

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

		/// <summary>
		/// Defaults to empty rather than null, and the setter throws ArgumentNullException on null.
		/// This lets WriteTo and CalculateSize read Length without a null check.
		/// </summary>
		private string message_ = "";
		public string Message
		{
			get { return message_; }
			set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private long accountId_;
		public long AccountId
		{
			get { return accountId_; }
			set { accountId_ = value; }
		}

		private string address_ = "";
		public string Address
		{
			get { return address_; }
			set { address_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private long key_;
		public long Key
		{
			get { return key_; }
			set { key_ = value; }
		}

		/// <summary>
		/// Starts as an empty list, which WriteTo and CalculateSize turn into no bytes at all.
		/// </summary>
		private RepeatedField<int> verifyInfo_ = new RepeatedField<int>();
		public RepeatedField<int> VerifyInfo
		{
			get { return verifyInfo_; }
			set { verifyInfo_ = value; }
		}

		/// <summary>
		/// Writes fields in ascending field-number order (1 to 4, then 90 to 92) and omits any
		/// scalar equal to 0 and any empty string. A reader gets those defaults back from
		/// MergeFrom's reset. CalculateSize must mirror every condition here, or a buffer sized
		/// from it will not match the bytes written.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (AccountId != 0L)
			{
				// Tag 8 is field 1 with wire type 0 (varint): 1 << 3 | 0.
				output.WriteRawTag(8);
				output.WriteInt64(AccountId);
			}
			if (Address.Length != 0)
			{
				// Tag 18 is field 2 with wire type 2 (length-delimited), so WriteString follows it
				// with the UTF-8 byte length and then the bytes.
				output.WriteRawTag(18);
				output.WriteString(Address);
			}
			if (Key != 0L)
			{
				output.WriteRawTag(24);
				output.WriteInt64(Key);
			}
			// Writes nothing for an empty list; otherwise it writes one packed record under tag
			// 34.
			verifyInfo_.WriteTo(output, _repeated_verifyInfo_codec);
			if (RpcId != 0)
			{
				// Field 90 gives tag 720 (90 << 3), which needs two varint bytes. The low seven
				// bits are 80, and setting the continuation bit gives 208; 720 >> 7 gives 5.
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (Error != 0)
			{
				// Tag 728 is field 91 as a varint, encoded the same way as 216, 5.
				output.WriteRawTag(216, 5);
				output.WriteInt32(Error);
			}
			if (Message.Length != 0)
			{
				// Tag 738 is field 92 with wire type 2, encoded as 226, 5.
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
		}

		/// <summary>
		/// Sums the bytes WriteTo will produce, field by field under the same skip rules. Each
		/// present field costs its tag bytes plus its encoded value.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (AccountId != 0L)
			{
				// One tag byte, because field numbers up to 15 fit in a single varint byte.
				// ComputeInt64Size then adds 1 to 10 bytes for the value; for example, AccountId
				// 300 costs 1 + 2 = 3.
				size += 1 + CodedOutputStream.ComputeInt64Size(AccountId);
			}
			if (Address.Length != 0)
			{
				// ComputeStringSize already counts the length prefix, so a 13-byte address costs 1
				// + 1 + 13 = 15.
				size += 1 + CodedOutputStream.ComputeStringSize(Address);
			}
			if (Key != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Key);
			}
			// RepeatedField computes the packed size itself, tag and length included, and returns
			// 0 for an empty list.
			size += verifyInfo_.CalculateSize(_repeated_verifyInfo_codec);
			if (RpcId != 0)
			{
				// Fields 90 to 92 cost two tag bytes, matching the two-byte raw tags in WriteTo.
				// ComputeInt32Size sign-extends a negative int32 to 10 bytes, so Error -1 costs 2
				// + 10 = 12.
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

		/// <summary>
		/// Unlike stock protobuf merging, this starts by resetting every field to its default. It
		/// then reads tags until ReadTag returns 0 at the end of input, and a field repeated in the
		/// stream keeps its last value.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			accountId_ = 0L;
			address_ = "";
			key_ = 0L;
			// Clears the existing list in place, so the RepeatedField instance survives and only
			// its contents are replaced by what the stream holds.
			verifyInfo_.Clear();
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					// Skips unknown tags, including a known field number with an unexpected wire
					// type (tag 9 is field 1 as fixed64 and lands here). The message still parses
					// when the sender has extra fields. Where default sits in the switch does not
					// matter.
					default:
						input.SkipLastField();
						break;
					case 8:
						AccountId = input.ReadInt64();
						break;
					case 18:
						Address = input.ReadString();
						break;
					case 24:
						Key = input.ReadInt64();
						break;
					// Both encodings of field 4 are accepted: tag 32 is one unpacked varint
					// element and tag 34 is a packed run. AddEntriesFrom reads either form and
					// appends to the list.
					case 32:
					case 34:
						verifyInfo_.AddEntriesFrom(input, _repeated_verifyInfo_codec);
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 728:
						Error = input.ReadInt32();
						break;
					case 738:
						// Assigning through the property keeps the non-null rule, and a
						// zero-length string field reads back as an empty string.
						Message = input.ReadString();
						break;
				}
			}
		}
	}

	/// <summary>Logs in to the gate with the key the realm gave.</summary>
	[ETModel.Message(10545)]
	public class C2G_LoginGate : Google.Protobuf.IMessage, IRequest
	{
		private static readonly MessageParser<C2G_LoginGate> _parser = new MessageParser<C2G_LoginGate>(() => (C2G_LoginGate)MessagePool.Instance.Fetch(typeof(C2G_LoginGate)));
		public static MessageParser<C2G_LoginGate> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private long key_;
		public long Key
		{
			get { return key_; }
			set { key_ = value; }
		}

		private long accountId_;
		public long AccountId
		{
			get { return accountId_; }
			set { accountId_ = value; }
		}

		/// <summary>
		/// Key goes first as field 1 and AccountId as field 2, unlike R2C_Login where AccountId is
		/// field 1 and Key is field 3, so the low tags here do not mean the same fields as in that
		/// message.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (Key != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(Key);
			}
			if (AccountId != 0L)
			{
				// Tag 16 is field 2 as a varint (2 << 3).
				output.WriteRawTag(16);
				output.WriteInt64(AccountId);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
		}

		/// <summary>
		/// With all three fields set, the size is 1 + key bytes + 1 + account bytes + 2 + rpc
		/// bytes. An all-default request has size 0, and WriteTo writes nothing for it.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (Key != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(Key);
			}
			if (AccountId != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(AccountId);
			}
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			return size;
		}

		/// <summary>
		/// Uses the same reset-then-read loop. Values under tag 8 go to Key and values under tag 16
		/// go to AccountId; any other low tag is skipped.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			key_ = 0L;
			accountId_ = 0L;
			rpcId_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						Key = input.ReadInt64();
						break;
					case 16:
						AccountId = input.ReadInt64();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Carries only the common response fields: RpcId (90), Error (91) and Message (92).
	/// </summary>
	[ETModel.Message(10546)]
	public class G2C_LoginGate : Google.Protobuf.IMessage, IResponse
	{
		private static readonly MessageParser<G2C_LoginGate> _parser = new MessageParser<G2C_LoginGate>(() => (G2C_LoginGate)MessagePool.Instance.Fetch(typeof(G2C_LoginGate)));
		public static MessageParser<G2C_LoginGate> Parser { get { return _parser; } }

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
		/// Writes nothing when RpcId and Error are 0 and Message is empty, so a zero-length body
		/// decodes to all defaults.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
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
			return size;
		}

		/// <summary>
		/// A zero-length input leaves all three fields at the defaults set here, because ReadTag
		/// returns 0 at once.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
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

	/// <summary>Asks the gate for the player's profile (answered by G2C_UserInfo).</summary>
	[ETModel.Message(10547)]
	public class C2G_UserInfo : Google.Protobuf.IMessage, IActorRequest
	{
		private static readonly MessageParser<C2G_UserInfo> _parser = new MessageParser<C2G_UserInfo>(() => (C2G_UserInfo)MessagePool.Instance.Fetch(typeof(C2G_UserInfo)));
		public static MessageParser<C2G_UserInfo> Parser { get { return _parser; } }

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
		/// Uses only the two high fields, RpcId as field 90 and ActorId as field 93. No
		/// low-numbered field exists, so every present field costs a two-byte tag.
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
				// Tag 744 is field 93 with wire type 0 (93 << 3), encoded as 232, 5.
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
				// ActorId values are longs, so this part ranges from 2 + 1 bytes for small ids up
				// to 2 + 10 for negative ones.
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			return size;
		}

		/// <summary>
		/// Reads tag 744 into ActorId. Any low-numbered field sent to this type falls to the
		/// default branch and is dropped.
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

	/// <summary>Asks the realm for a phone verification code; the answer comes as R2C_Phone_Sign.</summary>
	[ETModel.Message(10548)]
	public class C2R_Phone_Sign : Google.Protobuf.IMessage, IRequest
	{
		private static readonly MessageParser<C2R_Phone_Sign> _parser = new MessageParser<C2R_Phone_Sign>(() => (C2R_Phone_Sign)MessagePool.Instance.Fetch(typeof(C2R_Phone_Sign)));
		public static MessageParser<C2R_Phone_Sign> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private string phoneNum_ = "";
		public string PhoneNum
		{
			get { return phoneNum_; }
			set { phoneNum_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private int type_;
		public int Type
		{
			get { return type_; }
			set { type_ = value; }
		}

		private string deviceId_ = "";
		public string DeviceId
		{
			get { return deviceId_; }
			set { deviceId_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		/// <summary>
		/// PhoneNum, Type and DeviceId take fields 1 to 3 (tags 10, 16, 26), followed by RpcId on
		/// field 90.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (PhoneNum.Length != 0)
			{
				output.WriteRawTag(10);
				output.WriteString(PhoneNum);
			}
			// A Type of 0 is never written, so a receiver cannot tell 0 apart from an absent
			// field; both read back as 0.
			if (Type != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Type);
			}
			if (DeviceId.Length != 0)
			{
				output.WriteRawTag(26);
				output.WriteString(DeviceId);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
		}

		/// <summary>
		/// For example, an 11-character ASCII PhoneNum, Type 1, an empty DeviceId and RpcId 3 give
		/// (1 + 1 + 11) + (1 + 1) + (2 + 1) = 18.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (PhoneNum.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(PhoneNum);
			}
			if (Type != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Type);
			}
			if (DeviceId.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(DeviceId);
			}
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			return size;
		}

		/// <summary>
		/// Tags 10 and 26 are length-delimited strings on fields 1 and 3, and both go through the
		/// setters. Tag 16 is the varint Type.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			phoneNum_ = "";
			type_ = 0;
			deviceId_ = "";
			rpcId_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 10:
						PhoneNum = input.ReadString();
						break;
					case 16:
						Type = input.ReadInt32();
						break;
					case 26:
						DeviceId = input.ReadString();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Has the same layout as G2C_LoginGate: only RpcId, Error and Message, on fields 90 to 92.
	/// </summary>
	[ETModel.Message(10549)]
	public class R2C_Phone_Sign : Google.Protobuf.IMessage, IResponse
	{
		private static readonly MessageParser<R2C_Phone_Sign> _parser = new MessageParser<R2C_Phone_Sign>(() => (R2C_Phone_Sign)MessagePool.Instance.Fetch(typeof(R2C_Phone_Sign)));
		public static MessageParser<R2C_Phone_Sign> Parser { get { return _parser; } }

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

		public void WriteTo(CodedOutputStream output)
		{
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
		/// An Error of 0 with an empty Message adds nothing beyond the RpcId bytes; for example,
		/// RpcId 5 gives 2 + 1 = 3.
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
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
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
	/// Account, Password, Opt and SignCode occupy fields 1 to 4 (tags 10, 18, 24, 34), with RpcId
	/// on field 90.
	/// </summary>
	[ETModel.Message(10550)]
	public class C2R_Reset_Pwd : Google.Protobuf.IMessage, IRequest
	{
		private static readonly MessageParser<C2R_Reset_Pwd> _parser = new MessageParser<C2R_Reset_Pwd>(() => (C2R_Reset_Pwd)MessagePool.Instance.Fetch(typeof(C2R_Reset_Pwd)));
		public static MessageParser<C2R_Reset_Pwd> Parser { get { return _parser; } }

		private int rpcId_;
		public int RpcId
		{
			get { return rpcId_; }
			set { rpcId_ = value; }
		}

		private string account_ = "";
		public string Account
		{
			get { return account_; }
			set { account_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private string password_ = "";
		public string Password
		{
			get { return password_; }
			set { password_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private int opt_;
		public int Opt
		{
			get { return opt_; }
			set { opt_ = value; }
		}

		private string signCode_ = "";
		public string SignCode
		{
			get { return signCode_; }
			set { signCode_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		public void WriteTo(CodedOutputStream output)
		{
			if (Account.Length != 0)
			{
				output.WriteRawTag(10);
				output.WriteString(Account);
			}
			if (Password.Length != 0)
			{
				output.WriteRawTag(18);
				output.WriteString(Password);
			}
			if (Opt != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(Opt);
			}
			// Tag 34 here is a single string on field 4 with wire type 2. In R2C_Login the same
			// tag carries a packed int list, so bytes of one type cannot be parsed as the other.
			if (SignCode.Length != 0)
			{
				output.WriteRawTag(34);
				output.WriteString(SignCode);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
		}

		/// <summary>
		/// Each string costs one tag byte plus ComputeStringSize; for example, an 11-character
		/// ASCII Account costs 1 + 1 + 11 = 13. An empty Password or SignCode costs nothing.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (Account.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(Account);
			}
			if (Password.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(Password);
			}
			if (Opt != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Opt);
			}
			if (SignCode.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(SignCode);
			}
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			return size;
		}

		/// <summary>
		/// All four low fields and RpcId are reset first, so a request that omits SignCode reads
		/// back with an empty SignCode, never null.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			account_ = "";
			password_ = "";
			opt_ = 0;
			signCode_ = "";
			rpcId_ = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 10:
						Account = input.ReadString();
						break;
					case 18:
						Password = input.ReadString();
						break;
					case 24:
						Opt = input.ReadInt32();
						break;
					case 34:
						SignCode = input.ReadString();
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
				}
			}
		}
	}

	/// <summary>
	/// A response carrying only RpcId, Error and Message.
	/// </summary>
	[ETModel.Message(10551)]
	public class R2C_Reset_Pwd : Google.Protobuf.IMessage, IResponse
	{
		private static readonly MessageParser<R2C_Reset_Pwd> _parser = new MessageParser<R2C_Reset_Pwd>(() => (R2C_Reset_Pwd)MessagePool.Instance.Fetch(typeof(R2C_Reset_Pwd)));
		public static MessageParser<R2C_Reset_Pwd> Parser { get { return _parser; } }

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

		public void WriteTo(CodedOutputStream output)
		{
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
			return size;
		}

		/// <summary>
		/// Error and Message keep the defaults from the reset when the sender omitted them, so a
		/// reply that carried no error reads back with Error 0.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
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

	/// <summary>Asks the gate for a phone verification code for a bound account.</summary>
	[ETModel.Message(10552)]
	public class C2G_Phone_Sign : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<C2G_Phone_Sign> _parser = new MessageParser<C2G_Phone_Sign>(() => (C2G_Phone_Sign)MessagePool.Instance.Fetch(typeof(C2G_Phone_Sign)));
		public static MessageParser<C2G_Phone_Sign> Parser { get { return _parser; } }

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

		private string phoneNum_ = "";
		public string PhoneNum
		{
			get { return phoneNum_; }
			set { phoneNum_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private int type_;
		public int Type
		{
			get { return type_; }
			set { type_ = value; }
		}

		private string deviceId_ = "";
		public string DeviceId
		{
			get { return deviceId_; }
			set { deviceId_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		/// <summary>
		/// Lays out PhoneNum, Type and DeviceId exactly as C2R_Phone_Sign does (tags 10, 16, 26),
		/// so equal values give equal low-field bytes. It then adds ActorId on field 93 after
		/// RpcId.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (PhoneNum.Length != 0)
			{
				output.WriteRawTag(10);
				output.WriteString(PhoneNum);
			}
			if (Type != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Type);
			}
			if (DeviceId.Length != 0)
			{
				output.WriteRawTag(26);
				output.WriteString(DeviceId);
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
		/// Must track WriteTo's five conditions one for one: three single-byte tags for the low
		/// fields, two-byte tags for RpcId and ActorId.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (PhoneNum.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(PhoneNum);
			}
			if (Type != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Type);
			}
			if (DeviceId.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(DeviceId);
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
		/// All five fields are reset before reading. Tag 744 feeds ActorId exactly as in
		/// C2G_UserInfo.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			phoneNum_ = "";
			type_ = 0;
			deviceId_ = "";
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
						PhoneNum = input.ReadString();
						break;
					case 16:
						Type = input.ReadInt32();
						break;
					case 26:
						DeviceId = input.ReadString();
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

	/// <summary>An account's three security questions (type) and answers (info).</summary>
	[ETModel.Message(10553)]
	public class AccountVerinfyInfo : Google.Protobuf.IMessage, IMessage
	{
		private static readonly MessageParser<AccountVerinfyInfo> _parser = new MessageParser<AccountVerinfyInfo>(() => (AccountVerinfyInfo)MessagePool.Instance.Fetch(typeof(AccountVerinfyInfo)));
		public static MessageParser<AccountVerinfyInfo> Parser { get { return _parser; } }

		private long accountId_;
		public long AccountId
		{
			get { return accountId_; }
			set { accountId_ = value; }
		}

		private int type_1_;
		public int Type_1
		{
			get { return type_1_; }
			set { type_1_ = value; }
		}

		private string info_1_ = "";
		public string Info_1
		{
			get { return info_1_; }
			set { info_1_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private int type_2_;
		public int Type_2
		{
			get { return type_2_; }
			set { type_2_ = value; }
		}

		private string info_2_ = "";
		public string Info_2
		{
			get { return info_2_; }
			set { info_2_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		private int type_3_;
		public int Type_3
		{
			get { return type_3_; }
			set { type_3_ = value; }
		}

		private string info_3_ = "";
		public string Info_3
		{
			get { return info_3_; }
			set { info_3_ = ProtoPreconditions.CheckNotNull(value, "value"); }
		}

		/// <summary>
		/// Seven fields alternate an int type and a string info, numbered 1 to 7 (tags 8, 16, 26,
		/// 32, 42, 48, 58). With no RpcId field, every tag is a single byte.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (AccountId != 0L)
			{
				output.WriteRawTag(8);
				output.WriteInt64(AccountId);
			}
			// A Type of 0 and an empty Info are both skipped, so a pair left unset adds no bytes.
			if (Type_1 != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Type_1);
			}
			if (Info_1.Length != 0)
			{
				output.WriteRawTag(26);
				output.WriteString(Info_1);
			}
			if (Type_2 != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(Type_2);
			}
			if (Info_2.Length != 0)
			{
				output.WriteRawTag(42);
				output.WriteString(Info_2);
			}
			if (Type_3 != 0)
			{
				output.WriteRawTag(48);
				output.WriteInt32(Type_3);
			}
			if (Info_3.Length != 0)
			{
				output.WriteRawTag(58);
				output.WriteString(Info_3);
			}
		}

		/// <summary>
		/// For example, AccountId 1, Type_1 2 and a 3-byte Info_1 with everything else at default
		/// give (1 + 1) + (1 + 1) + (1 + 1 + 3) = 9.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (AccountId != 0L)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(AccountId);
			}
			if (Type_1 != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Type_1);
			}
			if (Info_1.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(Info_1);
			}
			if (Type_2 != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Type_2);
			}
			if (Info_2.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(Info_2);
			}
			if (Type_3 != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(Type_3);
			}
			if (Info_3.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(Info_3);
			}
			return size;
		}

		/// <summary>
		/// Tag 32 here is Type_2, a plain varint, unlike its list meaning in R2C_Login. Only the
		/// seven tags below are kept, and anything else is skipped.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			accountId_ = 0L;
			type_1_ = 0;
			info_1_ = "";
			type_2_ = 0;
			info_2_ = "";
			type_3_ = 0;
			info_3_ = "";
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
						Type_1 = input.ReadInt32();
						break;
					case 26:
						Info_1 = input.ReadString();
						break;
					case 32:
						Type_2 = input.ReadInt32();
						break;
					case 42:
						Info_2 = input.ReadString();
						break;
					case 48:
						Type_3 = input.ReadInt32();
						break;
					case 58:
						Info_3 = input.ReadString();
						break;
				}
			}
		}
	}
}
