/*
 * Hand-written Protocol Buffers encoders and decoders for six message classes, each tagged with a
 * numeric id in its Message attribute. Each class has the same three methods. WriteTo emits only
 * fields that are nonzero or nonempty, each under a fixed wire tag. CalculateSize must count
 * exactly the bytes WriteTo emits. MergeFrom first resets every field, then reads tags until the
 * stream ends, skipping any it does not know. RpcId, ActorId, Error and Message sit at field
 * numbers 90 to 94, so their tags take two bytes. The low-numbered fields use one-byte tags. The
 * static Parser of each class builds its instances through MessagePool.
 */
using Google.Protobuf;
using System;
using ETModel;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	/// <summary>
	/// Request with an account id, two type/info pairs and a device id in fields 1 to 6, plus RpcId
	/// in field 90.
	/// </summary>
	[Message(10004)]
	public class C2R_Login_Verify: Google.Protobuf.IMessage ,IRequest
	{
		public static MessageParser<C2R_Login_Verify> Parser => _parser;
		public int RpcId { get; set; }
		public long AccountId { get; set; }
		public int Type1 { get; set; } = 0;

		private string info1_ = "";
		/// <summary>
		/// CheckNotNull throws ArgumentNullException on null, so the string fields are never null
		/// and their Length checks need no null guard.
		/// </summary>
		public string Info1 { get { return info1_; } set { info1_ = ProtoPreconditions.CheckNotNull(value, "value"); } }

		public int Type2 { get; set; } = 0;

		private string info2_ = "";
		public string Info2 { get { return info2_; } set { info2_ = ProtoPreconditions.CheckNotNull(value, "value"); } }

		private string deviceId_ = "";
		public string DeviceId { get { return deviceId_; } set { deviceId_ = ProtoPreconditions.CheckNotNull(value, "value"); } }

		/// <summary>
		/// A tag is (field number &lt;&lt; 3) | wire type. Wire type 0 is varint and 2 is
		/// length-delimited. A field equal to 0 or "" is left out, and MergeFrom reads it back as
		/// that same default.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if(AccountId != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt64(AccountId);
			}
			if(Type1 != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(Type1);
			}
			if(Info1.Length != 0)
			{
				// 26 = (3 << 3) | 2, field 3 length-delimited; 42 and 50 are fields 5 and 6 the
				// same way.
				output.WriteRawTag(26);
				output.WriteString(Info1);
			}
			if(Type2 != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(Type2);
			}
			if(Info2.Length != 0)
			{
				output.WriteRawTag(42);
				output.WriteString(Info2);
			}
			if (DeviceId.Length != 0)
			{
				output.WriteRawTag(50);
				output.WriteString(DeviceId);
			}
			if(RpcId != 0)
			{
				// 208, 5 is the varint form of tag 720 = (90 << 3) | 0: 720 & 127 = 80, plus the
				// continuation bit 128 gives 208; 720 >> 7 = 5.
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
		}
		
		/// <summary>
		/// Each term is tag length plus value length, under the same conditions as WriteTo; a
		/// mismatch corrupts framing of whatever follows.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			if (AccountId != 0)
				size += 1 + CodedOutputStream.ComputeInt64Size(AccountId);
			if (Type1 != 0)
				size += 1 + CodedOutputStream.ComputeInt32Size(Type1);
			if (Info1.Length != 0)
				size += 1 + CodedOutputStream.ComputeStringSize(Info1);
			if (Type2 != 0)
                size += 1 + CodedOutputStream.ComputeInt32Size(Type2);
			if (Info2.Length != 0)
				size += 1 + CodedOutputStream.ComputeStringSize(Info2);
			if (DeviceId.Length != 0)
				size += 1 + CodedOutputStream.ComputeStringSize(DeviceId);
			return size;
		}
		
		/// <summary>
		/// Resetting first means the result holds only what this stream carries, whatever the
		/// instance held before.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			this.AccountId = 0;
			this.Type1 = 0;
			this.Info1 = "";
			this.Type2 = 0;
			this.Info2 = "";
			this.DeviceId = "";
			this.RpcId = 0;
			uint num2;
			// ReadTag returns 0 at the end of the input or the current length limit, which ends
			// the loop.
			while((num2 = input.ReadTag()) != 0U)
			{
				switch (num2)
				{
					case 8U:
						this.AccountId = input.ReadInt64();
						break;
					case 16U:
						this.Type1 = input.ReadInt32();
						break;
					case 26U:
						this.Info1 = input.ReadString();
						break;
					case 32U:
						this.Type2 = input.ReadInt32();
						break;
					case 42U:
						this.Info2 = input.ReadString();
						break;
					case 50U:
						this.DeviceId = input.ReadString();
						break;
					// Cases match the whole decoded tag, so field 90 read as varint is 720, not
					// 90.
					case 720U:
						this.RpcId = input.ReadInt32();
						break;
					default:
						// Unknown tags, and known field numbers arriving with another wire type,
						// are skipped rather than failing the parse.
						input.SkipLastField();
						break;
				}
			}
		}
		/// <summary>
		/// The factory casts whatever MessagePool returns; the instance is then filled by
		/// MergeFrom.
		/// </summary>
		private static readonly MessageParser<C2R_Login_Verify> _parser = new MessageParser<C2R_Login_Verify>(() => (C2R_Login_Verify)MessagePool.Instance.Fetch(typeof(C2R_Login_Verify)));		
	}

	/// <summary>
	/// Response with State in field 1 and RpcId, Error and Message in fields 90, 91 and 92.
	/// </summary>
	[Message(10005)]
	public class R2C_Login_Verify: Google.Protobuf.IMessage ,IResponse
	{
		public static MessageParser<R2C_Login_Verify> Parser => _parser;
		public int RpcId { get; set; }
		public int Error { get; set; } = 0;
		private string message_ = "";
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		public int State { get; set; } = 0;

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
				// 226, 5 encodes 738 = (92 << 3) | 2, field 92 length-delimited.
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			if (Error != 0)
				size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			// Message uses a two-byte tag like RpcId and Error, since its field number is above
			// 15.
			if (Message.Length != 0)
				size += 2 + CodedOutputStream.ComputeStringSize(Message);
			if (State != 0)
				size += 1 + CodedOutputStream.ComputeInt32Size(State);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			this.State = 0;
			this.RpcId = 0;
			this.Error = 0;
			this.Message = "";
			uint num2;
			while ((num2 = input.ReadTag()) != 0U)
			{
				switch (num2)
				{
					case 8U:
						this.State = input.ReadInt32();
						break;
					case 720U:
						this.RpcId = input.ReadInt32();
						break;
					case 728U:
						this.Error = input.ReadInt32();
						break;
					case 738U:
						this.Message = input.ReadString();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}
		private static readonly MessageParser<R2C_Login_Verify> _parser = new MessageParser<R2C_Login_Verify>(() => (R2C_Login_Verify)MessagePool.Instance.Fetch(typeof(R2C_Login_Verify)));
	}

	/// <summary>
	/// Actor message with type, text, a time value, days, account id and minute in fields 1 to 6,
	/// RpcId at 90 and ActorId at 94.
	/// </summary>
	[Message(10006)]
	public class RG2C_Kick : Google.Protobuf.IMessage, IActorMessage
    {
		public static MessageParser<RG2C_Kick> Parser => _parser;
		public int RpcId { get; set; }
		public long ActorId { get; set; }
		public int Type { get; set; } = 0;
		private string msg_ = "";
		public string Msg { get { return msg_; } set { msg_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		public long ForbiddenTime { get; set; } = 0;
		public int Days { get; set; } = 0;
		public long AccountId { get; set; } = 0;
		public int Minute { get; set; } = 0;

		public void WriteTo(CodedOutputStream output)
		{
			if (Type != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(Type);
			}
			if (Msg.Length != 0)
			{
				output.WriteRawTag(18);
				output.WriteString(Msg);
			}
			if (ForbiddenTime != 0)
			{
				output.WriteRawTag(24);
				// ForbiddenTime is an int64 varint, so a negative value still costs 10 bytes.
				output.WriteInt64(ForbiddenTime);
			}
			if (Days != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(Days);
			}
			if (AccountId != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt64(AccountId);
			}
			if (Minute != 0)
			{
				output.WriteRawTag(48);
				output.WriteInt32(Minute);
			}
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (ActorId != 0)
			{
				// 240, 5 encodes 752 = (94 << 3) | 0: 752 & 127 = 112, plus 128 is 240; 752 >> 7 =
				// 5.
				output.WriteRawTag(240, 5);
				output.WriteInt64(ActorId);
			}

		}

		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			if (ActorId != 0)
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			if (Type != 0)
				size += 1 + CodedOutputStream.ComputeInt32Size(Type);
			if (Msg.Length != 0)
				size += 1 + CodedOutputStream.ComputeStringSize(Msg);
			if (ForbiddenTime != 0)
				size += 1 + CodedOutputStream.ComputeInt64Size(ForbiddenTime);
			if (Days != 0)
				size += 1 + CodedOutputStream.ComputeInt32Size(Days);
			if (AccountId != 0)
				size += 1 + CodedOutputStream.ComputeInt64Size(AccountId);
			if (Minute != 0)
				size += 1 + CodedOutputStream.ComputeInt32Size(Minute);
			return size;
		}

		/// <summary>
		/// Each field is set back to its default so an absent field does not keep a prior value.
		/// Repeated tags overwrite, so the last one wins.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			this.Type = 0;
			this.Msg = "";
			this.ForbiddenTime = 0;
			this.Days = 0;
			this.AccountId = 0;
			this.Minute = 0;
			this.RpcId = 0;
			this.ActorId = 0;

			uint num;
			while ((num = input.ReadTag()) != 0U)
			{
				switch (num)
				{
					case 8U:
						this.Type = input.ReadInt32();
						break;
					case 18U:
						this.Msg = input.ReadString();
						break;
					case 24U:
						this.ForbiddenTime = input.ReadInt64();
						break;
					case 32U:
						this.Days = input.ReadInt32();
						break;
					case 40U:
						this.AccountId = input.ReadInt64();
						break;
					case 48U:
						this.Minute = input.ReadInt32();
						break;
					case 720U:
						this.RpcId = input.ReadInt32();
						break;
					case 752U:
						this.ActorId = input.ReadInt64();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}
		private static readonly MessageParser<RG2C_Kick> _parser = new MessageParser<RG2C_Kick>(() => (RG2C_Kick)MessagePool.Instance.Fetch(typeof(RG2C_Kick)));
	}


	/// <summary>
	/// Message with a single string field 1 and no RpcId.
	/// </summary>
	[Message(10009)]
	public class G2C_TestHotfixMessage : Google.Protobuf.IMessage, IMessage
	{
		public static MessageParser<G2C_TestHotfixMessage> Parser => _parser;

		private string info_ = "";
		public string Info { get { return info_; } set { info_ = ProtoPreconditions.CheckNotNull(value, "value"); } }

		public void WriteTo(CodedOutputStream output)
		{
			if(Info.Length != 0)
			{
				output.WriteRawTag(10);
				output.WriteString(Info);
			}
		}
		
		public int CalculateSize()
		{
			int size = 0;
			if (Info.Length != 0)
				size += 1 + CodedOutputStream.ComputeStringSize(Info);
			return size;
		}
		
		public void MergeFrom(CodedInputStream input)
		{
			this.Info = "";
			uint num2;
			while((num2 = input.ReadTag()) != 0)
			{
				// Any tag but 10 is skipped, including field 1 sent with a non-string wire type.
				if (num2 != 10)
					input.SkipLastField();
				else
					this.Info = input.ReadString();
			}
		}
		private static readonly MessageParser<G2C_TestHotfixMessage> _parser = new MessageParser<G2C_TestHotfixMessage>(() => (G2C_TestHotfixMessage)MessagePool.Instance.Fetch(typeof(G2C_TestHotfixMessage)));		
	}

	/// <summary>
	/// ActorId here is field 91 (tag 216, 5), while RG2C_Kick puts ActorId at field 94; sender and
	/// receiver of each class must use the same number.
	/// </summary>
	[Message(10010)]
	public class C2M_TestActorRequest: Google.Protobuf.IMessage ,IActorMapRequest
	{
		public static MessageParser<C2M_TestActorRequest> Parser => _parser;
		public int RpcId { get; set; }
		public long ActorId { get; set; }
		private string info_ = "";
		public string Info { get { return info_; } set { info_ = ProtoPreconditions.CheckNotNull(value, "value"); } }

		public void WriteTo(CodedOutputStream output)
		{
			if(Info.Length != 0)
			{
				output.WriteRawTag(10);
				output.WriteString(Info);
			}
			if(RpcId != 0)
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
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			if (ActorId != 0)
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			if (Info.Length != 0)
				size += 1 + CodedOutputStream.ComputeStringSize(Info);
			return size;
		}
		
		public void MergeFrom(CodedInputStream input)
		{
			this.Info = "";
			this.RpcId = 0;
			this.ActorId = 0;

			uint num2;
			while ((num2 = input.ReadTag()) != 0U)
			{
				// The nested ifs dispatch like a switch: 10 to Info, 720 to RpcId, 728 to ActorId,
				// anything else skipped.
				uint num3 = num2;
				if (num3 == 10U)
				{
					this.Info = input.ReadString();
				}
				else if (num3 != 720U)
				{
					if (num3 != 728U)	
						input.SkipLastField();
					else
						this.ActorId = input.ReadInt64();
				}
				else
					this.RpcId = input.ReadInt32();
			}
		}
		private static readonly MessageParser<C2M_TestActorRequest> _parser = new MessageParser<C2M_TestActorRequest>(() => (C2M_TestActorRequest)MessagePool.Instance.Fetch(typeof(C2M_TestActorRequest)));
	}

	/// <summary>
	/// Response pairing a string Info in field 1 with RpcId, Error and Message at fields 90 to 92,
	/// laid out like R2C_Login_Verify.
	/// </summary>
	[Message(10011)]
	public class M2C_TestActorResponse: Google.Protobuf.IMessage,IActorMapResponse
	{
		public static MessageParser<M2C_TestActorResponse> Parser => _parser;
		public int RpcId { get; set; }
		public int Error { get; set; } = 0;
		private string message_ = "";
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		private string info_ = "";
		public string Info { get { return info_; } set { info_ = ProtoPreconditions.CheckNotNull(value, "value"); } }

		public void WriteTo(CodedOutputStream output)
		{
			if(Info.Length != 0)
			{
				output.WriteRawTag(10);
				output.WriteString(Info);
			}
			if(RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if(Error != 0)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt32(Error);
			}
			if(Message.Length != 0)
			{
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			if (Error != 0)
				size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			if (Message.Length != 0)
				size += 2 + CodedOutputStream.ComputeStringSize(Message);
			if (Info.Length != 0)
				size += 1 + CodedOutputStream.ComputeStringSize(Info);
			return size;
		}

		/// <summary>
		/// Same reset-then-dispatch pattern; a stream with no tags leaves every field at its
		/// default.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			this.Info = "";
			this.RpcId = 0;
			this.Error = 0;
			this.Message = "";

			uint num2;
			while ((num2 = input.ReadTag()) != 0U)
			{
				switch (num2)
				{
					case 10U:
						this.Info = input.ReadString();
						break;
					case 720U:
						this.RpcId = input.ReadInt32();
						break;
					case 728U:
						this.Error = input.ReadInt32();
						break;
					case 738U:
						this.Message = input.ReadString();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}
		private static readonly MessageParser<M2C_TestActorResponse> _parser = new MessageParser<M2C_TestActorResponse>(() => (M2C_TestActorResponse)MessagePool.Instance.Fetch(typeof(M2C_TestActorResponse)));
	}

}
