/*
 * Defines seven message classes that turn request and response objects into protocol buffer wire
 * bytes and back: a password reset by account, task queries and awards, and a table-slot query.
 * Each class pairs WriteTo, which emits only fields holding non-default values, with
 * CalculateSize, which must count exactly the same bytes, and MergeFrom, which resets every field
 * before reading tags until the stream reports zero. Each static Parser creates instances through
 * MessagePool.Instance.Fetch rather than a constructor, and the reset in MergeFrom means the
 * instance it hands back starts from defaults. RpcId, Error, Message and ActorId sit at field
 * numbers 90, 91, 92 and 94, whose tags take two bytes, while the other fields use numbers 1 to 12
 * with one-byte tags.
 */
namespace ETHotfix
{
	/// <summary>
	/// Request carrying an account id, two type/info pairs and a password as fields 1 to 6, with
	/// RpcId at field 90; it implements IRequest rather than an actor request and has no ActorId.
	/// </summary>
	[ETModel.Message(10358)]
	public class C2R_Reset_Pwd_ID : Google.Protobuf.IMessage, IRequest
	{
		public static Google.Protobuf.MessageParser<C2R_Reset_Pwd_ID> Parser { get { return _parser; } }
		
		public int RpcId { get; set; }

		public long AccountId { get; set; }

		public int Type1 { get; set; }

		/// <summary>
		/// The backing string starts as "" and the setter passes values through CheckNotNull, which
		/// throws on null, so the Length checks in WriteTo and CalculateSize never meet a null
		/// string.
		/// </summary>
		private string info1_ = "";

		public string Info1 { get { return this.info1_; } set { this.info1_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); } }

		public int Type2 { get; set; }

		private string info2_ = "";

		public string Info2 { get { return this.info2_; } set { this.info2_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); } }

		private string pwd_ = "";

		public string Pwd { get { return this.pwd_; } set { this.pwd_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); } }

		/// <summary>
		/// The parser's factory casts whatever MessagePool.Instance.Fetch returns for this type, so
		/// Fetch must hand back a C2R_Reset_Pwd_ID or the cast throws; MergeFrom then fills the
		/// instance.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<C2R_Reset_Pwd_ID> _parser = new Google.Protobuf.MessageParser<C2R_Reset_Pwd_ID>(() => (C2R_Reset_Pwd_ID)MessagePool.Instance.Fetch(typeof(C2R_Reset_Pwd_ID)));

		public void WriteTo(Google.Protobuf.CodedOutputStream output) 
		{
			// A field equal to zero is left out entirely, and the reader restores it as zero by
			// resetting first; tag 8 is field 1 shifted left by three with wire type 0 (varint).
			if (this.AccountId != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt64(this.AccountId);
			}
			if (this.Type1 != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(this.Type1);
			}
			// Tag 26 is field 3 with wire type 2, so the string goes out as a length prefix
			// followed by its UTF-8 bytes; an empty string is not written and reads back as "".
			if (this.Info1.Length != 0)
			{
				output.WriteRawTag(26);
				output.WriteString(this.Info1);
			}
			if (this.Type2 != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(this.Type2);
			}
			if (this.Info2.Length != 0)
			{
				output.WriteRawTag(42);
				output.WriteString(this.Info2);
			}
			if (this.Pwd.Length != 0)
			{
				output.WriteRawTag(50);
				output.WriteString(this.Pwd);
			}
			// RpcId is written last even though CalculateSize counts it first; the order of
			// additions does not change the total. The raw bytes 208, 5 form the varint 720, which
			// is (90 << 3) | 0: field 90, varint.
			if (this.RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			// Field 90 is above 15, so its tag needs two varint bytes, hence 2 + the value size;
			// any field added here must also be added to WriteTo, or the buffer size will not
			// match what is written.
			if (this.RpcId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.RpcId);
			}

			// Example: AccountId 300 needs two varint bytes, giving 1 + 2 = 3; a negative id is
			// sign-extended and always costs 10 value bytes, 11 in total.
			if (this.AccountId != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.AccountId);
			}
			if (this.Type1 != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.Type1);
			}
			if (this.Info1.Length != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(this.Info1);
			}
			if (this.Type2 != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.Type2);
			}
			if (this.Info2.Length != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(this.Info2);
			}
			if (this.Pwd.Length != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(this.Pwd);
			}
			return size;
		}

		/// <summary>
		/// Every field is set back to its default before reading, because WriteTo omits zero and
		/// empty values; a field missing from the input therefore ends up zero or "" instead of
		/// keeping a value from earlier use of the instance.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			this.AccountId = 0L;
			this.Type1 = 0;
			this.Info1 = "";
			this.Type2 = 0;
			this.Info2 = "";
			this.Pwd = "";
			this.RpcId = 0;
			uint tag;
			// ReadTag returns 0 at the end of the input, which ends the loop; a repeated tag
			// simply overwrites the earlier value, so the last occurrence wins.
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					// Unknown tags are skipped, including a known field number arriving with
					// another wire type, such as tag 10 for field 1, which matches no case here.
					default:
						input.SkipLastField();
						break;
					case 8:
					{
						this.AccountId = input.ReadInt64();
						break;
					}
					case 16:
					{
						this.Type1 = input.ReadInt32();
						break;
					}
					case 26:
					{
						this.Info1 = input.ReadString();
						break;
					}
					case 32:
					{
						this.Type2 = input.ReadInt32();
						break;
					}
					case 42:
					{
						this.Info2 = input.ReadString();
						break;
					}
					case 50:
					{
						this.Pwd = input.ReadString();
						break;
					}
					// 720 is the decoded form of the two raw bytes 208, 5 that WriteTo emits for
					// RpcId.
					case 720:
					{
						this.RpcId = input.ReadInt32();
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Response with State at field 1 and the RpcId, Error and Message trio at fields 90 to 92;
	/// MH2C_Task_Award below uses the same layout.
	/// </summary>
	[ETModel.Message(10359)]
	public class R2C_Reset_Pwd_ID : Google.Protobuf.IMessage, IResponse
	{
		public static Google.Protobuf.MessageParser<R2C_Reset_Pwd_ID> Parser { get { return _parser; } }
		
		public int RpcId { get; set; }

		public int Error { get; set; }

		private string message_ = "";

		public string Message { get { return this.message_; } set { this.message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); } }

		public int State { get; set; }

		private static readonly Google.Protobuf.MessageParser<R2C_Reset_Pwd_ID> _parser = new Google.Protobuf.MessageParser<R2C_Reset_Pwd_ID>(() => (R2C_Reset_Pwd_ID)MessagePool.Instance.Fetch(typeof(R2C_Reset_Pwd_ID)));

		public void WriteTo(Google.Protobuf.CodedOutputStream output) 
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
			// Bytes 216, 5 decode to 728 = (91 << 3) | 0, the varint tag of Error, and 226, 5 to
			// 738 = (92 << 3) | 2, the length-delimited tag of Message.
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
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.RpcId);
			}
			if (this.Error != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.Error);
			}
			if (this.Message.Length != 0)
			{
				// Example: Message "ok" costs 2 tag bytes + 1 length byte + 2 characters = 5
				// bytes.
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(this.Message);
			}
			if (this.State != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.State);
			}
			return size;
		}

		/// <summary>
		/// Like every MergeFrom here, it clears all four fields first, so an empty input yields
		/// State 0, Error 0 and Message "".
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			this.State = 0;
			this.RpcId = 0;
			this.Error = 0;
			this.Message = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
					{
						this.State = input.ReadInt32();
						break;
					}
					case 720:
					{
						this.RpcId = input.ReadInt32();
						break;
					}
					case 728:
					{
						this.Error = input.ReadInt32();
						break;
					}
					case 738:
					{
						this.Message = input.ReadString();
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Actor request with no payload beyond RpcId and ActorId; C2MP_TableSlotsPandaInfo below has
	/// the same two fields and tags.
	/// </summary>
	[ETModel.Message(10360)]
	public class C2MH_Task_Request : Google.Protobuf.IMessage, IActorRequest
	{
		public static Google.Protobuf.MessageParser<C2MH_Task_Request> Parser { get { return _parser; } }
		
		public int RpcId { get; set; }

		public long ActorId { get; set; }

		private static readonly Google.Protobuf.MessageParser<C2MH_Task_Request> _parser = new Google.Protobuf.MessageParser<C2MH_Task_Request>(() => (C2MH_Task_Request)MessagePool.Instance.Fetch(typeof(C2MH_Task_Request)));

		public void WriteTo(Google.Protobuf.CodedOutputStream output) 
		{
			if (this.RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
			if (this.ActorId != 0)
			{
				// Bytes 240, 5 decode to 752 = (94 << 3) | 0, the varint tag of field 94 that
				// MergeFrom matches as case 752.
				output.WriteRawTag(240, 5);
				output.WriteInt64(this.ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (this.RpcId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.RpcId);
			}

			if (this.ActorId != 0L)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			this.RpcId = 0;
			this.ActorId = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
						input.SkipLastField();
						break;
					case 720:
					{
						this.RpcId = input.ReadInt32();
						break;
					}
					case 752:
					{
						this.ActorId = input.ReadInt64();
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Response whose State, TotalPoint, UsedPoint list and daily and super task values take fields
	/// 1 to 12, with RpcId, Error and Message at 90 to 92; all counts, gold amounts and deadlines
	/// are int64 varints.
	/// </summary>
	[ETModel.Message(10361)]
	public class MH2C_Task_Request : Google.Protobuf.IMessage, IActorResponse
	{
		public static Google.Protobuf.MessageParser<MH2C_Task_Request> Parser { get { return _parser; } }
		
		public int RpcId { get; set; }

		public int Error { get; set; }

		private string message_ = "";

		public string Message { get { return this.message_; } set { this.message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); } }

		public int State { get; set; }

		public int TotalPoint { get; set; }

		/// <summary>
		/// The list is created with the object, and MergeFrom clears it instead of replacing it, so
		/// entries accumulate only within a single parse.
		/// </summary>
		public Google.Protobuf.Collections.RepeatedField<int> UsedPoint { get; set; } = new Google.Protobuf.Collections.RepeatedField<int>();

		/// <summary>
		/// Tag 26 gives field 3 wire type 2, so the list is written packed: one tag, one byte
		/// length, then the values back to back. Example: [1, 300] gives tag 26, length 3, byte 1,
		/// then two bytes for 300, 5 bytes in all.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<int> _repeated_usedPoint_codec = Google.Protobuf.FieldCodec.ForInt32(26);

		public int DailyTaskId { get; set; }

		public long DailyTaskNum { get; set; }

		public long DailyTaskGold { get; set; }

		public int SuperTaskType { get; set; }

		public long SuperTaskTotal { get; set; }

		public long SuperTaskNum { get; set; }

		public long SuperTaskGold { get; set; }

		public long DailyTaskDeadline { get; set; }

		public long SuperTaskDeadline { get; set; }

		private static readonly Google.Protobuf.MessageParser<MH2C_Task_Request> _parser = new Google.Protobuf.MessageParser<MH2C_Task_Request>(() => (MH2C_Task_Request)MessagePool.Instance.Fetch(typeof(MH2C_Task_Request)));

		public void WriteTo(Google.Protobuf.CodedOutputStream output) 
		{
			if (this.State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(this.State);
			}
			if (this.TotalPoint != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(this.TotalPoint);
			}
			// No zero check is needed here: an empty RepeatedField writes nothing, so an empty
			// list is omitted just like a zero scalar.
			this.UsedPoint.WriteTo(output, _repeated_usedPoint_codec);
			if (this.DailyTaskId != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(this.DailyTaskId);
			}
			if (this.DailyTaskNum != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt64(this.DailyTaskNum);
			}
			if (this.DailyTaskGold != 0)
			{
				output.WriteRawTag(48);
				output.WriteInt64(this.DailyTaskGold);
			}
			// Fields 7 to 12 follow the same pattern: tags 56, 64, 72, 80, 88 and 96 are field
			// number times eight with varint type, one byte each because every number stays below
			// 16.
			if (this.SuperTaskType != 0)
			{
				output.WriteRawTag(56);
				output.WriteInt32(this.SuperTaskType);
			}
			if (this.SuperTaskTotal != 0)
			{
				output.WriteRawTag(64);
				output.WriteInt64(this.SuperTaskTotal);
			}
			if (this.SuperTaskNum != 0)
			{
				output.WriteRawTag(72);
				output.WriteInt64(this.SuperTaskNum);
			}
			if (this.SuperTaskGold != 0)
			{
				output.WriteRawTag(80);
				output.WriteInt64(this.SuperTaskGold);
			}
			if (this.DailyTaskDeadline != 0)
			{
				output.WriteRawTag(88);
				output.WriteInt64(this.DailyTaskDeadline);
			}
			if (this.SuperTaskDeadline != 0)
			{
				output.WriteRawTag(96);
				output.WriteInt64(this.SuperTaskDeadline);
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
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.RpcId);
			}
			if (this.Error != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.Error);
			}
			if (this.Message.Length != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(this.Message);
			}
			if (this.State != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.State);
			}
			if (this.TotalPoint != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.TotalPoint);
			}
			// The repeated field's own CalculateSize already includes its tag and length prefix,
			// so no 1 + is added here, unlike the scalar fields.
			size += this.UsedPoint.CalculateSize(_repeated_usedPoint_codec);
			if (this.DailyTaskId != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.DailyTaskId);
			}
			if (this.DailyTaskNum != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.DailyTaskNum);
			}
			if (this.DailyTaskGold != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.DailyTaskGold);
			}
			if (this.SuperTaskType != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.SuperTaskType);
			}
			if (this.SuperTaskTotal != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.SuperTaskTotal);
			}
			if (this.SuperTaskNum != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.SuperTaskNum);
			}
			if (this.SuperTaskGold != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.SuperTaskGold);
			}
			if (this.DailyTaskDeadline != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.DailyTaskDeadline);
			}
			if (this.SuperTaskDeadline != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.SuperTaskDeadline);
			}
			return size;
		}

		/// <summary>
		/// Fifteen fields are reset, including clearing UsedPoint, so stale list entries cannot
		/// survive into the new message.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			this.State = 0;
			this.TotalPoint = 0;
			this.UsedPoint.Clear();
			this.DailyTaskId = 0;
			this.DailyTaskNum = 0L;
			this.DailyTaskGold = 0L;
			this.SuperTaskType = 0;
			this.SuperTaskTotal = 0L;
			this.SuperTaskNum = 0L;
			this.SuperTaskGold = 0L;
			this.DailyTaskDeadline = 0L;
			this.SuperTaskDeadline = 0L;
			this.RpcId = 0;
			this.Error = 0;
			this.Message = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
					{
						this.State = input.ReadInt32();
						break;
					}
					case 16:
					{
						this.TotalPoint = input.ReadInt32();
						break;
					}
					// Both tags feed the same list: 24 is field 3 as individual varints and 26 is
					// the packed form that WriteTo emits; AddEntriesFrom reads whichever arrives
					// and appends, so mixed forms in one input combine.
					case 24:
					case 26:
					{
						this.UsedPoint.AddEntriesFrom(input, _repeated_usedPoint_codec);
						break;
					}
					case 32:
					{
						this.DailyTaskId = input.ReadInt32();
						break;
					}
					case 40:
					{
						this.DailyTaskNum = input.ReadInt64();
						break;
					}
					case 48:
					{
						this.DailyTaskGold = input.ReadInt64();
						break;
					}
					case 56:
					{
						this.SuperTaskType = input.ReadInt32();
						break;
					}
					case 64:
					{
						this.SuperTaskTotal = input.ReadInt64();
						break;
					}
					case 72:
					{
						this.SuperTaskNum = input.ReadInt64();
						break;
					}
					case 80:
					{
						this.SuperTaskGold = input.ReadInt64();
						break;
					}
					case 88:
					{
						this.DailyTaskDeadline = input.ReadInt64();
						break;
					}
					case 96:
					{
						this.SuperTaskDeadline = input.ReadInt64();
						break;
					}
					case 720:
					{
						this.RpcId = input.ReadInt32();
						break;
					}
					case 728:
					{
						this.Error = input.ReadInt32();
						break;
					}
					case 738:
					{
						this.Message = input.ReadString();
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Actor request naming an award by Type and Point at fields 1 and 2, alongside RpcId and
	/// ActorId at fields 90 and 94.
	/// </summary>
	[ETModel.Message(10362)]
	public class C2MH_Task_Award : Google.Protobuf.IMessage, IActorRequest
	{
		public static Google.Protobuf.MessageParser<C2MH_Task_Award> Parser { get { return _parser; } }
		
		public int RpcId { get; set; }

		public long ActorId { get; set; }

		public int Type { get; set; }

		public int Point { get; set; }

		private static readonly Google.Protobuf.MessageParser<C2MH_Task_Award> _parser = new Google.Protobuf.MessageParser<C2MH_Task_Award>(() => (C2MH_Task_Award)MessagePool.Instance.Fetch(typeof(C2MH_Task_Award)));

		public void WriteTo(Google.Protobuf.CodedOutputStream output) 
		{
			// Type and Point go out before RpcId and ActorId; a Point of zero is omitted and reads
			// back as zero, and a negative value costs 10 value bytes.
			if (this.Type != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(this.Type);
			}
			if (this.Point != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(this.Point);
			}
			if (this.RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
			if (this.ActorId != 0)
			{
				output.WriteRawTag(240, 5);
				output.WriteInt64(this.ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (this.RpcId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.RpcId);
			}

			if (this.ActorId != 0L)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			if (this.Type != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.Type);
			}
			if (this.Point != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.Point);
			}
			return size;
		}

		/// <summary>
		/// The reset order differs from the field order on the wire, but the fields are
		/// independent, so only the full reset before the loop matters.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			this.Type = 0;
			this.Point = 0;
			this.RpcId = 0;
			this.ActorId = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
					{
						this.Type = input.ReadInt32();
						break;
					}
					case 16:
					{
						this.Point = input.ReadInt32();
						break;
					}
					case 720:
					{
						this.RpcId = input.ReadInt32();
						break;
					}
					case 752:
					{
						this.ActorId = input.ReadInt64();
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Actor response holding only State plus RpcId, Error and Message, encoded with exactly the
	/// same tags as R2C_Reset_Pwd_ID.
	/// </summary>
	[ETModel.Message(10363)]
	public class MH2C_Task_Award : Google.Protobuf.IMessage, IActorResponse
	{
		public static Google.Protobuf.MessageParser<MH2C_Task_Award> Parser { get { return _parser; } }
		
		public int RpcId { get; set; }

		public int Error { get; set; }

		private string message_ = "";

		public string Message { get { return this.message_; } set { this.message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); } }

		public int State { get; set; }

		private static readonly Google.Protobuf.MessageParser<MH2C_Task_Award> _parser = new Google.Protobuf.MessageParser<MH2C_Task_Award>(() => (MH2C_Task_Award)MessagePool.Instance.Fetch(typeof(MH2C_Task_Award)));

		public void WriteTo(Google.Protobuf.CodedOutputStream output) 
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

		/// <summary>
		/// CalculateSize must stay in step with WriteTo: three two-byte tags for fields 90 to 92
		/// and a one-byte tag for State.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (this.RpcId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.RpcId);
			}
			if (this.Error != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.Error);
			}
			if (this.Message.Length != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(this.Message);
			}
			if (this.State != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.State);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			this.State = 0;
			this.RpcId = 0;
			this.Error = 0;
			this.Message = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
					{
						this.State = input.ReadInt32();
						break;
					}
					case 720:
					{
						this.RpcId = input.ReadInt32();
						break;
					}
					case 728:
					{
						this.Error = input.ReadInt32();
						break;
					}
					case 738:
					{
						this.Message = input.ReadString();
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Implements IActorMapRequest rather than IActorRequest, but its wire layout matches
	/// C2MH_Task_Request: RpcId at field 90 and ActorId at field 94.
	/// </summary>
	[ETModel.Message(10364)]
	public class C2MP_TableSlotsPandaInfo : Google.Protobuf.IMessage, IActorMapRequest
	{
		public static Google.Protobuf.MessageParser<C2MP_TableSlotsPandaInfo> Parser { get { return _parser; } }
		
		public int RpcId { get; set; }

		public long ActorId { get; set; }

		private static readonly Google.Protobuf.MessageParser<C2MP_TableSlotsPandaInfo> _parser = new Google.Protobuf.MessageParser<C2MP_TableSlotsPandaInfo>(() => (C2MP_TableSlotsPandaInfo)MessagePool.Instance.Fetch(typeof(C2MP_TableSlotsPandaInfo)));

		public void WriteTo(Google.Protobuf.CodedOutputStream output) 
		{
			if (this.RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
			if (this.ActorId != 0)
			{
				output.WriteRawTag(240, 5);
				output.WriteInt64(this.ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (this.RpcId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.RpcId);
			}

			if (this.ActorId != 0L)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			return size;
		}

		/// <summary>
		/// As in the other classes, both fields are zeroed before reading, so an input with no tags
		/// yields RpcId 0 and ActorId 0.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			this.RpcId = 0;
			this.ActorId = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					default:
						input.SkipLastField();
						break;
					case 720:
					{
						this.RpcId = input.ReadInt32();
						break;
					}
					case 752:
					{
						this.ActorId = input.ReadInt64();
						break;
					}
				}
			}
		}
	}
}
