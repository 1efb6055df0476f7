/*
 * Defines the hall-side gift password exchange as three request/response pairs addressed to an
 * actor. The pairs set a password, query its state with a type and a password, and modify it with
 * an account, a password or code, and a sign code. Every type repeats one hand-written proto3
 * pattern. Body fields use numbers 1 to 3 with one-byte tags, and RpcId is field 90. Requests put
 * ActorId on field 91, the same number responses use for Error, and Message sits on field 92.
 * MergeFrom resets all fields before reading because Parser fetches instances from MessagePool,
 * and CalculateSize must stay in step with WriteTo.
 */
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	[ETModel.Message(10227)]
	public class C2MH_GiftPassword_Set : Google.Protobuf.IMessage, IActorRequest , IMessage
	{
		/// <summary>
		/// Pooled creation means a parsed request may be a recycled object whose old strings and
		/// ids are replaced only because MergeFrom resets them.
		/// </summary>
		private static readonly MessageParser<C2MH_GiftPassword_Set> _parser = new MessageParser<C2MH_GiftPassword_Set>(() => (C2MH_GiftPassword_Set)MessagePool.Instance.Fetch(typeof(C2MH_GiftPassword_Set)));
		public static MessageParser<C2MH_GiftPassword_Set> Parser => _parser;

		public int RpcId { get; set; }
		public long ActorId { get; set; }

		private string password_ = "";
		/// <summary>
		/// The setter throws on null through ProtoPreconditions, so Password stays non-null and the
		/// Length checks in WriteTo and CalculateSize do not throw.
		/// </summary>
		public string Password
		{
			get => this.password_;
			set => this.password_ = ProtoPreconditions.CheckNotNull(value, "value");
		}

		public void WriteTo(CodedOutputStream output)
		{
			// An empty password is not sent at all; the receiver sees an empty string, exactly as
			// if no password were given.
			if (this.Password.Length != 0)
			{
				output.WriteRawTag(10);
				output.WriteString(this.Password);
			}
			if (this.RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
			if (this.ActorId != 0L)
			{
				// Bytes 216,5 form varint 728, field 91 with varint wire type; the response types
				// carry Error on this same tag, while MergeFrom here reads it as a 64-bit ActorId.
				output.WriteRawTag(216, 5);
				output.WriteInt64(this.ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (this.RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(this.RpcId);
			}
			if (this.ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			// Field 1 has a one-byte tag (10), hence 1 plus the length-prefixed string size; a
			// 6-character ASCII password adds 1 + 1 + 6 = 8 bytes.
			if (this.Password.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(this.Password);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Assigning the backing field directly skips the setter's null check, which an empty
			// literal never needs.
			this.password_ = "";
			this.RpcId = 0;
			this.ActorId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 10:
						this.Password = input.ReadString();
						break;
					case 720:
						this.RpcId = input.ReadInt32();
						break;
					case 728:
						this.ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	[ETModel.Message(10228)]
	public class MH2C_GiftPassword_Set : Google.Protobuf.IMessage, IActorResponse , IMessage
	{
		private static readonly MessageParser<MH2C_GiftPassword_Set> _parser = new MessageParser<MH2C_GiftPassword_Set>(() => (MH2C_GiftPassword_Set)MessagePool.Instance.Fetch(typeof(MH2C_GiftPassword_Set)));
		public static MessageParser<MH2C_GiftPassword_Set> Parser => _parser;

		public int RpcId { get; set; }
		public int Error { get; set; }

		private string message_ = "";
		public string Message
		{
			get => this.message_;
			set => this.message_ = ProtoPreconditions.CheckNotNull(value, "value");
		}

		public int State { get; set; }
		
		//礼物密码状态 0未设置过 1已设置过
		public int GiftPasswordState { get; set; }

		//登录是否开启二次验证 1 开启，0 未开启
		public int GiftOpenFirstLoginVerify { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (this.State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(this.State);
			}
			// A zero GiftPasswordState is omitted, so the reply then has no field 2 and decodes to
			// 0 only because the reader's MergeFrom reset it.
			if (this.GiftPasswordState != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(this.GiftPasswordState);
			}
			if (this.GiftOpenFirstLoginVerify != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(this.GiftOpenFirstLoginVerify);
			}
			// The response header uses fields 90, 91 and 92; raw bytes 226,5 form varint 738,
			// field 92 with wire type 2 for the string.
			if (this.RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
			if (this.Error != 0)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt32(this.Error);
			}
			if (this.Message.Length != 0)
			{
				output.WriteRawTag(226, 5);
				output.WriteString(this.Message);
			}
		}

		/// <summary>
		/// Header fields cost two-byte tags and body fields one-byte tags; the order differs from
		/// WriteTo but the total does not. For example, State = 1 and RpcId = 7 with nothing else
		/// gives (1 + 1) + (2 + 1) = 5 bytes.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (this.RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(this.RpcId);
			}
			if (this.Error != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(this.Error);
			}
			if (this.Message.Length != 0)
			{
				size += 2 + CodedOutputStream.ComputeStringSize(this.Message);
			}
			if (this.State != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(this.State);
			}
			if (this.GiftPasswordState != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(this.GiftPasswordState);
			}
			if (this.GiftOpenFirstLoginVerify != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(this.GiftOpenFirstLoginVerify);
			}
			return size;
		}

		/// <summary>
		/// Each field is reset first, so a field missing from the input decodes to its default, and
		/// a field that appears twice keeps the last value read.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			this.State = 0;
			this.GiftPasswordState = 0;
			this.GiftOpenFirstLoginVerify = 0;
			this.RpcId = 0;
			this.Error = 0;
			this.message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						this.State = input.ReadInt32();
						break;
					case 16:
						this.GiftPasswordState = input.ReadInt32();
						break;
					case 24:
						this.GiftOpenFirstLoginVerify = input.ReadInt32();
						break;
					case 720:
						this.RpcId = input.ReadInt32();
						break;
					case 728:
						this.Error = input.ReadInt32();
						break;
					case 738:
						this.Message = input.ReadString();
						break;
				}
			}
		}
	}
	
	
	[ETModel.Message(10229)]
	public class C2MH_GiftPassword_State : Google.Protobuf.IMessage, IActorRequest , IMessage
	{
		private static readonly MessageParser<C2MH_GiftPassword_State> _parser = new MessageParser<C2MH_GiftPassword_State>(() => (C2MH_GiftPassword_State)MessagePool.Instance.Fetch(typeof(C2MH_GiftPassword_State)));
		public static MessageParser<C2MH_GiftPassword_State> Parser => _parser;

		public int RpcId { get; set; }
		public long ActorId { get; set; }

		public int Type { get; set; }

		private string password_ = "";
		public string Password
		{
			get => this.password_;
			set => this.password_ = ProtoPreconditions.CheckNotNull(value, "value");
		}

		public void WriteTo(CodedOutputStream output)
		{
			// Type is field 1 and Password moves to field 2 (tag 18), unlike the set request where
			// Password is field 1; sender and receiver must use these same numbers.
			if (this.Type != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(this.Type);
			}
			if (this.Password.Length != 0)
			{
				output.WriteRawTag(18);
				output.WriteString(this.Password);
			}
			if (this.RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
			if (this.ActorId != 0L)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt64(this.ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (this.RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(this.RpcId);
			}
			if (this.ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			if (this.Type != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(this.Type);
			}
			if (this.Password.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(this.Password);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.Type = 0;
			this.password_ = "";
			this.RpcId = 0;
			this.ActorId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						this.Type = input.ReadInt32();
						break;
					case 18:
						this.Password = input.ReadString();
						break;
					case 720:
						this.RpcId = input.ReadInt32();
						break;
					case 728:
						this.ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}

	[ETModel.Message(10230)]
	public class MH2C_GiftPassword_State : Google.Protobuf.IMessage, IActorResponse , IMessage
	{
		private static readonly MessageParser<MH2C_GiftPassword_State> _parser = new MessageParser<MH2C_GiftPassword_State>(() => (MH2C_GiftPassword_State)MessagePool.Instance.Fetch(typeof(MH2C_GiftPassword_State)));
		public static MessageParser<MH2C_GiftPassword_State> Parser => _parser;

		public int RpcId { get; set; }
		public int Error { get; set; }

		private string message_ = "";
		public string Message
		{
			get => this.message_;
			set => this.message_ = ProtoPreconditions.CheckNotNull(value, "value");
		}

		public int State { get; set; }

		/// <summary>
		/// Only State and the header fields are sent; with State 0, no RpcId, no error and an empty
		/// Message the encoded body is empty.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (this.State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(this.State);
			}
			if (this.RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
			if (this.Error != 0)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt32(this.Error);
			}
			if (this.Message.Length != 0)
			{
				output.WriteRawTag(226, 5);
				output.WriteString(this.Message);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (this.RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(this.RpcId);
			}
			if (this.Error != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(this.Error);
			}
			if (this.Message.Length != 0)
			{
				size += 2 + CodedOutputStream.ComputeStringSize(this.Message);
			}
			if (this.State != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(this.State);
			}
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.State = 0;
			this.RpcId = 0;
			this.Error = 0;
			this.message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						this.State = input.ReadInt32();
						break;
					case 720:
						this.RpcId = input.ReadInt32();
						break;
					case 728:
						this.Error = input.ReadInt32();
						break;
					case 738:
						this.Message = input.ReadString();
						break;
				}
			}
		}
	}
	
	
	[ETModel.Message(10231)]
	public class C2MH_GiftPwd_Modify : Google.Protobuf.IMessage, IActorRequest , IMessage
	{
		private static readonly MessageParser<C2MH_GiftPwd_Modify> _parser = new MessageParser<C2MH_GiftPwd_Modify>(() => (C2MH_GiftPwd_Modify)MessagePool.Instance.Fetch(typeof(C2MH_GiftPwd_Modify)));
		public static MessageParser<C2MH_GiftPwd_Modify> Parser => _parser;

		public int RpcId { get; set; }
		public long ActorId { get; set; }
		
		//账号
		private string account_ = "";
		public string Account
		{
			get => this.account_;
			set => this.account_ = ProtoPreconditions.CheckNotNull(value, "value");
		}

		//原密码或手机短信验证码
		private string password_ = "";
		public string Password
		{
			get => this.password_;
			set => this.password_ = ProtoPreconditions.CheckNotNull(value, "value");
		}

		//礼物密码
		private string signCode_ = "";
		public string SignCode
		{
			get => this.signCode_;
			set => this.signCode_ = ProtoPreconditions.CheckNotNull(value, "value");
		}

		/// <summary>
		/// The strings go out on fields 1, 2 and 3 with tags 10, 18 and 26 (wire type 2), followed
		/// by the RpcId and ActorId header fields.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (this.Account.Length != 0)
			{
				output.WriteRawTag(10);
				output.WriteString(this.Account);
			}
			if (this.Password.Length != 0)
			{
				output.WriteRawTag(18);
				output.WriteString(this.Password);
			}
			if (this.SignCode.Length != 0)
			{
				output.WriteRawTag(26);
				output.WriteString(this.SignCode);
			}
			if (this.RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
			if (this.ActorId != 0L)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt64(this.ActorId);
			}
		}

		/// <summary>
		/// For example, an Account of 4 ASCII characters, an empty Password and a SignCode of 6
		/// give (1 + 1 + 4) + (1 + 1 + 6) = 14 bytes before the header fields.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (this.RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(this.RpcId);
			}
			if (this.ActorId != 0L)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			if (this.Account.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(this.Account);
			}
			if (this.Password.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(this.Password);
			}
			if (this.SignCode.Length != 0)
			{
				size += 1 + CodedOutputStream.ComputeStringSize(this.SignCode);
			}
			return size;
		}

		/// <summary>
		/// Resetting all three strings matters: a pooled request that last carried an old password
		/// or code would otherwise keep it when the new input omits that field.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			this.account_ = "";
			this.password_ = "";
			this.signCode_ = "";
			this.RpcId = 0;
			this.ActorId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					// Unknown tags are skipped instead of failing the parse, including field 91
					// sent with a wire type other than varint.
					default:
						input.SkipLastField();
						break;
					case 10:
						this.Account = input.ReadString();
						break;
					case 18:
						this.Password = input.ReadString();
						break;
					case 26:
						this.SignCode = input.ReadString();
						break;
					case 720:
						this.RpcId = input.ReadInt32();
						break;
					case 728:
						this.ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}
}
