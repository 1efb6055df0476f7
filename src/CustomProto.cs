/*
 * Protobuf wire codecs for a group of request, response and push messages. Each type pairs a
 * pooled Parser with plain properties and the WriteTo, CalculateSize and MergeFrom methods that
 * Google.Protobuf calls. CalculateSize has to agree byte for byte with what WriteTo emits, because
 * length prefixes for nested and repeated messages come from it. MergeFrom first resets every
 * field, returning nested message objects to MessagePool, and then reads tags until the input
 * ends, so a reused pooled instance keeps nothing from its last use. Zero, empty and null fields
 * are never written, so they read back as the reset defaults.
 */
namespace ETHotfix
{
	// 寻找大赏
	[ETModel.Message(10092)]
	public class G2C_Largess_Send: Google.Protobuf.IMessage, IActorResponse
	{
		/// <summary>
		/// The parser's factory gets instances from MessagePool.Instance.Fetch instead of a
		/// constructor, so a parsed message may be a recycled object; the field reset at the top of
		/// MergeFrom is what clears any old data out of it.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<G2C_Largess_Send> _parser = new Google.Protobuf.MessageParser<G2C_Largess_Send>(() => (G2C_Largess_Send)MessagePool.Instance.Fetch(typeof(G2C_Largess_Send)));
		public static Google.Protobuf.MessageParser<G2C_Largess_Send> Parser { get { return _parser; } }

		private int rpcId_;
		private int error_;
		private string message_ = "";
		private int state_;
		private long remainedGold_;
		/// <summary>
		/// Stays null until it is assigned or read. WriteTo and CalculateSize test the field, not
		/// the property, so a missing record is left out of the output.
		/// </summary>
		private Largess_Record record_;

		public int RpcId { get { return this.rpcId_; } set { this.rpcId_ = value; } }
		public int Error { get { return this.error_; } set { this.error_ = value; } }
		/// <summary>
		/// CheckNotNull throws ArgumentNullException on null, and the field starts as "", so the
		/// Length tests in WriteTo and CalculateSize always have a string to read.
		/// </summary>
		public string Message { get { return this.message_; } set { this.message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); } }
		public int State { get { return this.state_; } set { this.state_ = value; } }
		public long RemainedGold { get { return this.remainedGold_; } set { this.remainedGold_ = value; } }
		public Largess_Record Record { get { return this.record_; } set { this.record_ = value; } }

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (this.State != 0)
			{
				// A one-byte tag is (field number << 3) | wire type: 8 is field 1 varint, 16 is
				// field 2 varint, and 26 is field 3 length-delimited.
				output.WriteRawTag(8);
				output.WriteInt32(this.State);
			}
			if (this.RemainedGold != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(this.RemainedGold);
			}
			if (this.record_ != null)
			{
				output.WriteRawTag(26);
				output.WriteMessage(this.Record);
			}
			if (this.RpcId != 0)
			{
				// Field numbers of 16 and up need a two-byte varint tag. 720 = 90 << 3 | 0, and it
				// is written as 208, 5, where 208 = 720 % 128 + 128 and 5 = 720 / 128.
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
			if (this.Error != 0)
			{
				// 728 = 91 << 3 | 0 is written as 216, 5.
				output.WriteRawTag(216, 5);
				output.WriteInt32(this.Error);
			}
			if (this.Message.Length != 0)
			{
				// 738 = 92 << 3 | 2 marks Message as a length-delimited string, written as 226, 5.
				output.WriteRawTag(226, 5);
				output.WriteString(this.Message);
			}
		}

		/// <summary>
		/// Sums the tag length and payload size of each non-default field. The order differs from
		/// WriteTo, but only the total matters. For example, RpcId 5 and State 300 give (2 + 1) +
		/// (1 + 2) = 6 bytes, since 300 needs two 7-bit varint groups.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (this.RpcId != 0)
			{
				// The 2 is the tag size for fields 90 to 94. The 1 used below is the tag size for
				// fields 1 to 15.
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
				// A negative int32 is sign-extended to 64 bits on the wire, so ComputeInt32Size
				// returns 10 for it.
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.State);
			}
			if (this.RemainedGold != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.RemainedGold);
			}
			if (this.record_ != null)
			{
				// ComputeMessageSize includes the nested message's length prefix, which matches
				// what WriteMessage writes in WriteTo.
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(this.Record);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Every field is reset before reading, so fields missing from the input end up at
			// their defaults. The call replaces the old contents rather than merging into them.
			this.state_ = 0;
			this.remainedGold_ = 0L;
			if (this.record_ != null)
			{
				// The old record goes back to MessagePool before the reference is dropped. After
				// this, the first tag 26 below always builds a new Largess_Record.
				MessagePool.Instance.Recycle(this.record_);
			}
			this.record_ = null;
			this.rpcId_ = 0;
			this.error_ = 0;
			this.message_ = "";
			uint tag;
			// ReadTag returns 0 when the input or the current length limit is used up, which ends
			// the loop.
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						this.State = input.ReadInt32();
						break;
					case 16:
						this.RemainedGold = input.ReadInt64();
						break;
					case 26:
						// If tag 26 appears again in the same input, the later copy merges into
						// the existing record instead of replacing it.
						if (this.record_ == null)
						{
							this.record_ = new Largess_Record();
						}
						input.ReadMessage(this.record_);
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
					// Unknown tags are skipped, so fields added by a newer sender do not stop
					// decoding.
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}
    
    // 寻找大赏操作
	[ETModel.Message(10093)]
	public class C2G_Largess_Opt: Google.Protobuf.IMessage, IActorRequest
	{
		/// <summary>
		/// Uses the same pooled-parser pattern as the other message types here: Fetch supplies the
		/// instance and MergeFrom resets it.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<C2G_Largess_Opt> _parser = new Google.Protobuf.MessageParser<C2G_Largess_Opt>(() => (C2G_Largess_Opt)MessagePool.Instance.Fetch(typeof(C2G_Largess_Opt)));
		public static Google.Protobuf.MessageParser<C2G_Largess_Opt> Parser { get { return _parser; } }

		private int rpcId_;
		private long actorId_;
		/// <summary>
		/// RecordId is field 1 and Opt is field 2. Neither is checked here, so any value, zero
		/// included, is carried as is.
		/// </summary>
		private long recordId_;
		private int opt_;

		public int RpcId { get { return this.rpcId_; } set { this.rpcId_ = value; } }
		public long ActorId { get { return this.actorId_; } set { this.actorId_ = value; } }
		public long RecordId { get { return this.recordId_; } set { this.recordId_ = value; } }
		public int Opt { get { return this.opt_; } set { this.opt_ = value; } }

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (this.RecordId != 0L)
			{
				// 8 and 16 are fields 1 and 2 as varints. A RecordId or Opt of 0 is not written
				// and reads back as 0, so it cannot be told apart from an absent value.
				output.WriteRawTag(8);
				output.WriteInt64(this.RecordId);
			}
			if (this.Opt != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(this.Opt);
			}
			if (this.RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
			if (this.ActorId != 0L)
			{
				// 752 = 94 << 3 | 0 is written as 240, 5, where 240 = 752 % 128 + 128.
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
				// ActorId takes 2 tag bytes plus its varint. For example, 1 gives 3 bytes, while
				// any negative value gives 2 + 10 = 12.
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			if (this.RecordId != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.RecordId);
			}
			if (this.Opt != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.Opt);
			}
			return size;
		}

		/// <summary>
		/// All four fields are scalars, so the reset returns nothing to the pool.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			this.recordId_ = 0L;
			this.opt_ = 0;
			this.rpcId_ = 0;
			this.actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						this.RecordId = input.ReadInt64();
						break;
					case 16:
						this.Opt = input.ReadInt32();
						break;
					case 720:
						this.RpcId = input.ReadInt32();
						break;
					case 752:
						this.ActorId = input.ReadInt64();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Carries the same RpcId, Error and Message trailer as G2C_Largess_Send. It adds State at
	/// field 1, two optional nested messages (Rewards at field 2 with tag 18, Record at field 3
	/// with tag 26) and Opt at field 4, where tag 32 = 4 &lt;&lt; 3 | 0.
	/// </summary>
	[ETModel.Message(10094)]
	public class G2C_Largess_Opt: Google.Protobuf.IMessage, IActorResponse
	{
		private static readonly Google.Protobuf.MessageParser<G2C_Largess_Opt> _parser = new Google.Protobuf.MessageParser<G2C_Largess_Opt>(() => (G2C_Largess_Opt)MessagePool.Instance.Fetch(typeof(G2C_Largess_Opt)));
		public static Google.Protobuf.MessageParser<G2C_Largess_Opt> Parser { get { return _parser; } }

		private int rpcId_;
		private int error_;
		private string message_ = "";
		private int state_;
		/// <summary>
		/// Rewards and Record are independent. Either can be null, and each is written only when it
		/// is set.
		/// </summary>
		private M_Rewardss rewards_;
		private Largess_Record record_;
		private int opt_;

		public int RpcId { get { return this.rpcId_; } set { this.rpcId_ = value; } }
		public int Error { get { return this.error_; } set { this.error_ = value; } }
		public string Message { get { return this.message_; } set { this.message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); } }
		public int State { get { return this.state_; } set { this.state_ = value; } }
		public M_Rewardss Rewards { get { return this.rewards_; } set { this.rewards_ = value; } }
		public Largess_Record Record { get { return this.record_; } set { this.record_ = value; } }
		public int Opt { get { return this.opt_; } set { this.opt_ = value; } }

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (this.State != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(this.State);
			}
			// The field is tested here rather than the property, matching the null check in
			// CalculateSize so the two methods count the same fields.
			if (this.rewards_ != null)
			{
				output.WriteRawTag(18);
				output.WriteMessage(this.Rewards);
			}
			if (this.record_ != null)
			{
				output.WriteRawTag(26);
				output.WriteMessage(this.Record);
			}
			if (this.Opt != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(this.Opt);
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
			if (this.rewards_ != null)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(this.Rewards);
			}
			if (this.record_ != null)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(this.Record);
			}
			if (this.Opt != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.Opt);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			this.state_ = 0;
			// Each nested message is recycled and nulled on its own, so an input that sets only
			// one of them leaves the other null instead of stale.
			if (this.rewards_ != null)
			{
				MessagePool.Instance.Recycle(this.rewards_);
			}
			this.rewards_ = null;
			if (this.record_ != null)
			{
				MessagePool.Instance.Recycle(this.record_);
			}
			this.record_ = null;
			this.opt_ = 0;
			this.rpcId_ = 0;
			this.error_ = 0;
			this.message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						this.State = input.ReadInt32();
						break;
					// As with Record, the first tag 18 after the reset builds a new M_Rewardss,
					// and any later tag 18 merges into it.
					case 18:
						if (this.rewards_ == null)
						{
							this.rewards_ = new M_Rewardss();
						}
						input.ReadMessage(this.rewards_);
						break;
					case 26:
						if (this.record_ == null)
						{
							this.record_ = new Largess_Record();
						}
						input.ReadMessage(this.record_);
						break;
					case 32:
						this.Opt = input.ReadInt32();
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
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}

	/// <summary>
	/// The request and its response share one payload layout: Type at field 1 and a repeated
	/// Largess_Record at field 2. The request adds ActorId, and the response adds Error and
	/// Message.
	/// </summary>
	[ETModel.Message(10095)]
	public class C2G_Largess_Record: Google.Protobuf.IMessage, IActorRequest
	{
		private static readonly Google.Protobuf.MessageParser<C2G_Largess_Record> _parser = new Google.Protobuf.MessageParser<C2G_Largess_Record>(() => (C2G_Largess_Record)MessagePool.Instance.Fetch(typeof(C2G_Largess_Record)));
		public static Google.Protobuf.MessageParser<C2G_Largess_Record> Parser { get { return _parser; } }

		/// <summary>
		/// Ties the repeated records to tag 18 (field 2, length-delimited) and decodes each element
		/// with Largess_Record.Parser. WriteTo, CalculateSize and MergeFrom all use this same
		/// codec, which keeps them consistent.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<Largess_Record> _repeated_records_codec = Google.Protobuf.FieldCodec.ForMessage(18, Largess_Record.Parser);

		private int rpcId_;
		private long actorId_;
		private int type_;
		/// <summary>
		/// The list starts empty, not null, so the WriteTo, CalculateSize and MergeFrom calls on it
		/// work on a newly built instance.
		/// </summary>
		private Google.Protobuf.Collections.RepeatedField<Largess_Record> records_ = new Google.Protobuf.Collections.RepeatedField<Largess_Record>();

		public int RpcId { get { return this.rpcId_; } set { this.rpcId_ = value; } }
		public long ActorId { get { return this.actorId_; } set { this.actorId_ = value; } }
		public int Type { get { return this.type_; } set { this.type_ = value; } }
		public Google.Protobuf.Collections.RepeatedField<Largess_Record> Records { get { return this.records_; } set { this.records_ = value; } }

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (this.Type != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(this.Type);
			}
			// Writes one tag-18 entry with a length prefix for each element, and nothing when the
			// list is empty.
			this.records_.WriteTo(output, _repeated_records_codec);
			if (this.RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
			if (this.ActorId != 0L)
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
			// RepeatedField.CalculateSize adds the tag, the length prefix and the body for each
			// element, so an empty list adds 0.
			size += this.records_.CalculateSize(_repeated_records_codec);
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			this.type_ = 0;
			// Each old record goes back to the pool before Clear drops the references. New
			// elements come from Largess_Record.Parser.
			for (int i = 0; i < this.records_.Count; i++)
			{
				MessagePool.Instance.Recycle(this.records_[i]);
			}
			this.records_.Clear();
			this.rpcId_ = 0;
			this.actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						this.Type = input.ReadInt32();
						break;
					case 18:
						// AddEntriesFrom appends, so records keep the order they have in the
						// input, and duplicates are kept as separate elements.
						this.records_.AddEntriesFrom(input, _repeated_records_codec);
						break;
					case 720:
						this.RpcId = input.ReadInt32();
						break;
					case 752:
						this.ActorId = input.ReadInt64();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}

	/// <summary>
	/// The response to C2G_Largess_Record. It has the same Type and records layout, with the Error
	/// and Message trailer in place of ActorId.
	/// </summary>
	[ETModel.Message(10096)]
	public class G2C_Largess_Record: Google.Protobuf.IMessage, IActorResponse
	{
		private static readonly Google.Protobuf.MessageParser<G2C_Largess_Record> _parser = new Google.Protobuf.MessageParser<G2C_Largess_Record>(() => (G2C_Largess_Record)MessagePool.Instance.Fetch(typeof(G2C_Largess_Record)));
		public static Google.Protobuf.MessageParser<G2C_Largess_Record> Parser { get { return _parser; } }

		/// <summary>
		/// This is a separate static codec with the same tag and parser as the request's, so
		/// records encode identically in both directions.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<Largess_Record> _repeated_records_codec = Google.Protobuf.FieldCodec.ForMessage(18, Largess_Record.Parser);

		private int rpcId_;
		private int error_;
		private string message_ = "";
		private int type_;
		private Google.Protobuf.Collections.RepeatedField<Largess_Record> records_ = new Google.Protobuf.Collections.RepeatedField<Largess_Record>();

		public int RpcId { get { return this.rpcId_; } set { this.rpcId_ = value; } }
		public int Error { get { return this.error_; } set { this.error_ = value; } }
		public string Message { get { return this.message_; } set { this.message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); } }
		public int Type { get { return this.type_; } set { this.type_ = value; } }
		public Google.Protobuf.Collections.RepeatedField<Largess_Record> Records { get { return this.records_; } set { this.records_ = value; } }

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (this.Type != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(this.Type);
			}
			this.records_.WriteTo(output, _repeated_records_codec);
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
			if (this.Type != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.Type);
			}
			size += this.records_.CalculateSize(_repeated_records_codec);
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			this.type_ = 0;
			// Recycling old elements before Clear matters here too, because the same pooled
			// response object may be decoded many times.
			for (int i = 0; i < this.records_.Count; i++)
			{
				MessagePool.Instance.Recycle(this.records_[i]);
			}
			this.records_.Clear();
			this.rpcId_ = 0;
			this.error_ = 0;
			this.message_ = "";
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						this.Type = input.ReadInt32();
						break;
					case 18:
						this.records_.AddEntriesFrom(input, _repeated_records_codec);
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
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}

	/// <summary>
	/// A push message with no request pairing. It carries both the response trailer (RpcId, Error,
	/// Message) and ActorId, along with Type and a list of long ids at field 2.
	/// </summary>
	[ETModel.Message(10097)]
	public class M2C_Server_Tables: Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly Google.Protobuf.MessageParser<M2C_Server_Tables> _parser = new Google.Protobuf.MessageParser<M2C_Server_Tables>(() => (M2C_Server_Tables)MessagePool.Instance.Fetch(typeof(M2C_Server_Tables)));
		public static Google.Protobuf.MessageParser<M2C_Server_Tables> Parser { get { return _parser; } }

		/// <summary>
		/// ForInt64(18) makes Ids a packed field 2: WriteTo emits one tag 18, a byte length, and
		/// then the varints back to back. For example, ids 1 and 300 take 1 + 1 + (1 + 2) = 5
		/// bytes.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<long> _repeated_ids_codec = Google.Protobuf.FieldCodec.ForInt64(18);

		private int rpcId_;
		private int error_;
		private string message_ = "";
		private long actorId_;
		private int type_;
		private Google.Protobuf.Collections.RepeatedField<long> ids_ = new Google.Protobuf.Collections.RepeatedField<long>();

		public int RpcId { get { return this.rpcId_; } set { this.rpcId_ = value; } }
		public int Error { get { return this.error_; } set { this.error_ = value; } }
		public string Message { get { return this.message_; } set { this.message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); } }
		public long ActorId { get { return this.actorId_; } set { this.actorId_ = value; } }
		public int Type { get { return this.type_; } set { this.type_ = value; } }
		public Google.Protobuf.Collections.RepeatedField<long> Ids { get { return this.ids_; } set { this.ids_ = value; } }

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (this.Type != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(this.Type);
			}
			// When the list is empty, no tag or length is written at all.
			this.ids_.WriteTo(output, _repeated_ids_codec);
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
			if (this.ActorId != 0L)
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
			if (this.Error != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.Error);
			}
			if (this.Message.Length != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(this.Message);
			}
			if (this.ActorId != 0L)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			if (this.Type != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.Type);
			}
			size += this.ids_.CalculateSize(_repeated_ids_codec);
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			this.type_ = 0;
			// Ids holds plain longs, so it is only cleared and nothing goes back to the pool.
			this.ids_.Clear();
			this.rpcId_ = 0;
			this.error_ = 0;
			this.message_ = "";
			this.actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						this.Type = input.ReadInt32();
						break;
					// Tag 16 is the same field 2 sent unpacked, one varint per tag. The codec
					// accepts both forms, so either encoding fills the same list.
					case 16:
					case 18:
						this.ids_.AddEntriesFrom(input, _repeated_ids_codec);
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
					case 752:
						this.ActorId = input.ReadInt64();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Pos is field 1 and PlayerId is field 2, both varints. Info is field 5, with tag 42 = 5
	/// &lt;&lt; 3 | 2. The type has no RpcId, Error or ActorId, and it implements only IMessage.
	/// </summary>
	[ETModel.Message(10098)]
	public class M_Table_Role: Google.Protobuf.IMessage
	{
		private static readonly Google.Protobuf.MessageParser<M_Table_Role> _parser = new Google.Protobuf.MessageParser<M_Table_Role>(() => (M_Table_Role)MessagePool.Instance.Fetch(typeof(M_Table_Role)));
		public static Google.Protobuf.MessageParser<M_Table_Role> Parser { get { return _parser; } }

		/// <summary>
		/// A Pos of 0 is not written, so a decoded 0 can mean either an explicit 0 or a missing
		/// value.
		/// </summary>
		private int pos_;
		private long playerId_;
		private M_Role_Show_Info info_;

		public int Pos { get { return this.pos_; } set { this.pos_ = value; } }
		public long PlayerId { get { return this.playerId_; } set { this.playerId_ = value; } }
		public M_Role_Show_Info Info { get { return this.info_; } set { this.info_ = value; } }

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (this.Pos != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(this.Pos);
			}
			if (this.PlayerId != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(this.PlayerId);
			}
			if (this.info_ != null)
			{
				output.WriteRawTag(42);
				output.WriteMessage(this.Info);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (this.Pos != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(this.Pos);
			}
			if (this.PlayerId != 0L)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.PlayerId);
			}
			if (this.info_ != null)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeMessageSize(this.Info);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			this.pos_ = 0;
			this.playerId_ = 0L;
			// Info is returned to the pool and nulled, so tag 42 below starts from a new
			// M_Role_Show_Info.
			if (this.info_ != null)
			{
				MessagePool.Instance.Recycle(this.info_);
			}
			this.info_ = null;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8:
						this.Pos = input.ReadInt32();
						break;
					case 16:
						this.PlayerId = input.ReadInt64();
						break;
					case 42:
						if (this.info_ == null)
						{
							this.info_ = new M_Role_Show_Info();
						}
						input.ReadMessage(this.info_);
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}

	/// <summary>
	/// Carries only ActorId and a packed list of ids at field 1. There is no RpcId, so this type
	/// has no reply field to match against.
	/// </summary>
	[ETModel.Message(10099)]
	public class C2G_Table_Detail: Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly Google.Protobuf.MessageParser<C2G_Table_Detail> _parser = new Google.Protobuf.MessageParser<C2G_Table_Detail>(() => (C2G_Table_Detail)MessagePool.Instance.Fetch(typeof(C2G_Table_Detail)));
		public static Google.Protobuf.MessageParser<C2G_Table_Detail> Parser { get { return _parser; } }

		/// <summary>
		/// ForInt64(10) makes Ids a packed field 1, written as tag 10 followed by a byte length and
		/// the varints.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<long> _repeated_ids_codec = Google.Protobuf.FieldCodec.ForInt64(10);

		private long actorId_;
		private Google.Protobuf.Collections.RepeatedField<long> ids_ = new Google.Protobuf.Collections.RepeatedField<long>();

		public long ActorId { get { return this.actorId_; } set { this.actorId_ = value; } }
		public Google.Protobuf.Collections.RepeatedField<long> Ids { get { return this.ids_; } set { this.ids_ = value; } }

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// Ids is written before ActorId, in field-number order. The reader accepts the fields
			// in any order.
			this.ids_.WriteTo(output, _repeated_ids_codec);
			if (this.ActorId != 0L)
			{
				output.WriteRawTag(240, 5);
				output.WriteInt64(this.ActorId);
			}
		}

		public int CalculateSize()
		{
			int size = 0;
			if (this.ActorId != 0L)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			size += this.ids_.CalculateSize(_repeated_ids_codec);
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Only the list and ActorId need resetting, and neither holds pooled message objects.
			this.ids_.Clear();
			this.actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					// Tag 8 is field 1 sent unpacked, and tag 10 is the packed form. Both feed the
					// same list through one codec.
					case 8:
					case 10:
						this.ids_.AddEntriesFrom(input, _repeated_ids_codec);
						break;
					case 752:
						this.ActorId = input.ReadInt64();
						break;
					default:
						input.SkipLastField();
						break;
				}
			}
		}
	}
}
