/*
 * Ten message classes, each tagged with its own number from 10390 to 10399, encode themselves in
 * the protobuf binary wire format by hand. Each follows one pattern: a static MessageParser whose
 * factory fetches an instance from MessagePool, WriteTo emitting only fields that differ from zero
 * or empty, CalculateSize predicting exactly the bytes WriteTo will produce, and MergeFrom
 * clearing the instance and then reading tags until the input ends. Payload fields use field
 * numbers 1 to 4 with one-byte tags, while RpcId, Error, Message and ActorId use field numbers 90,
 * 91, 92 and 94 with two-byte tags. WriteTo and CalculateSize must change together, and every tag
 * written needs a matching case in MergeFrom, or the receiver reads a different field or skips it.
 */
using ETModel;
using System;
using Google.Protobuf;

namespace ETHotfix
{
	[Message(10390)]
	public partial class MH2C_PiggyBank_Get: Google.Protobuf.IMessage, IActorResponse
	{
		/// <summary>
		/// The parser is shared by every decode of this type; its factory asks MessagePool for an
		/// instance instead of constructing one, and MergeFrom then resets every field, so the
		/// instance's earlier contents do not carry into the decoded result.
		/// </summary>
		private static readonly MessageParser<MH2C_PiggyBank_Get> _parser = new MessageParser<MH2C_PiggyBank_Get>(() => (MH2C_PiggyBank_Get)MessagePool.Instance.Fetch(typeof(MH2C_PiggyBank_Get)));
		public static MessageParser<MH2C_PiggyBank_Get> Parser { get { return _parser; } }
		private int rpcId_;
		public int RpcId { get { return this.rpcId_; } set { this.rpcId_ = value; } }
		private int error_;
		public int Error { get { return this.error_; } set { this.error_ = value; } }
		/// <summary>
		/// Starts as an empty string because WriteTo and CalculateSize read Message.Length without
		/// a null check; the setter's CheckNotNull throws ArgumentNullException on null, so neither
		/// assignment path here can make the field null.
		/// </summary>
		private string message_ = "";
		public string Message { get { return this.message_; } set { this.message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); } }
		private int state_;
		public int State { get { return this.state_; } set { this.state_ = value; } }
		private int vip_;
		public int Vip { get { return this.vip_; } set { this.vip_ = value; } }
		private long score_;
		public long Score { get { return this.score_; } set { this.score_ = value; } }
		private int num_;
		public int Num { get { return this.num_; } set { this.num_ = value; } }
		/// <summary>
		/// Writes the payload fields first in field-number order (State 1, Vip 2, Score 3, Num 4),
		/// then RpcId, Error and Message. A zero field or an empty Message is omitted entirely, and
		/// the reader treats it as zero or empty. A tag is the field number shifted left three bits
		/// with the wire type in the low bits, so 8 is field 1 as a varint, 16 is field 2, 24 is
		/// field 3 and 32 is field 4.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
		    if (this.State != 0)
		    {
		        output.WriteRawTag(8);
		        output.WriteInt32(this.State);
		    }
		    if (this.Vip != 0)
		    {
		        output.WriteRawTag(16);
		        output.WriteInt32(this.Vip);
		    }
		    if (this.Score != 0)
		    {
		        output.WriteRawTag(24);
		        output.WriteInt64(this.Score);
		    }
		    if (this.Num != 0)
		    {
		        output.WriteRawTag(32);
		        output.WriteInt32(this.Num);
		    }
			if(this.RpcId != 0)
			{
				// The two bytes 208, 5 are the varint for tag 720 (0x50 + 5×128), which is field
				// 90 with wire type 0; MergeFrom matches it as case 720, and CalculateSize counts
				// this tag as 2 bytes.
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
			if(this.Error != 0)
			{
				// 216, 5 encodes tag 728, which is field 91 as a varint, and is read back by case
				// 728.
				output.WriteRawTag(216, 5);
				output.WriteInt32(this.Error);
			}
			if(this.Message.Length != 0)
			{
				// 226, 5 encodes tag 738, which is field 92 with wire type 2. WriteString
				// therefore puts a length prefix before the UTF-8 bytes.
				output.WriteRawTag(226, 5);
				output.WriteString(this.Message);
			}
		}

		/// <summary>
		/// Returns the exact byte count WriteTo will emit by adding the tag size plus the value
		/// size for each non-zero field. The terms are summed in a different order from WriteTo,
		/// which does not change the total, but each condition must match WriteTo's. Example: State
		/// 5, Score 300, RpcId 1 and all else zero gives (1+1) + (1+2, since 300 needs two varint
		/// bytes) + (2+1) = 8.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if(this.RpcId != 0)
			{
				// ComputeInt32Size sign-extends negatives, so an RpcId or Error of -1 costs 10
				// value bytes, or 12 with the tag, matching what WriteInt32 writes.
				size += 2 + CodedOutputStream.ComputeInt32Size(this.RpcId);
			}
			if(this.Error != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(this.Error);
			}
			if(this.Message.Length != 0)
			{
				// ComputeStringSize includes the length prefix as well as the UTF-8 bytes, so a
				// three-character ASCII message costs 2 + 1 + 3 = 6.
				size += 2 + CodedOutputStream.ComputeStringSize(this.Message);
			}
			if(this.State != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(this.State);
			}
			if(this.Vip != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(this.Vip);
			}
			// Score is a long, so it uses the 64-bit size function to match WriteInt64; values up
			// to 127 take 1 byte, and larger or negative ones take up to 10.
			if(this.Score != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(this.Score);
			}
			if(this.Num != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(this.Num);
			}

			return size;
		}

		/// <summary>
		/// Decodes by replacing rather than merging. Every field is reset to its default before
		/// reading, so a field absent from the input ends as zero or empty even if the instance
		/// held a value; this matches WriteTo leaving zero fields out.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
		    // The private fields are assigned directly, bypassing the setters, and message_ is set
		    // to an empty string so the Length checks in WriteTo and CalculateSize stay valid.
		    this.state_ = 0;
		    this.vip_ = 0;
		    this.score_ = 0;
		    this.num_ = 0;
			this.rpcId_ = 0;
			this.error_ = 0;
			this.message_ = "";
			uint tag;
			// ReadTag returns 0 when the input, or the current length limit, is exhausted, which
			// ends the loop. A field repeated in the input is simply overwritten, so its last
			// occurrence wins.
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					// Tags with no case are skipped by SkipLastField rather than failing the
					// parse. This covers unknown field numbers and known field numbers sent with a
					// different wire type.
					default:
						input.SkipLastField();
						break;
                    // Case values are whole tags, not field numbers: 8 is field 1 with wire type
                    // 0. Changing a field's number or type means changing this constant and the
                    // WriteRawTag call in WriteTo together.
                    case 8:
				    {
				        this.State = input.ReadInt32();
				        break;
				    }
                    case 16:
				    {
				        this.Vip = input.ReadInt32();
				        break;
				    }
                    case 24:
				    {
				        this.Score = input.ReadInt64();
				        break;
				    }
                    case 32:
				    {
				        this.Num = input.ReadInt32();
				        break;
				    }
				    // ReadTag returns the whole decoded varint, so the two tag bytes 208, 5 that
				    // WriteTo writes for RpcId arrive here as 720.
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
				        // Goes through the Message setter, so the not-null check applies here too;
				        // a zero-length string on the wire yields an empty string.
				        this.Message = input.ReadString();
				        break;
				    }
				}
			}
		}
	}

	[Message(10391)]
	public partial class C2MH_Test_Modify: Google.Protobuf.IMessage, IActorMessage
	{
		/// <summary>
		/// Carries Type and Value as fields 1 and 2 plus RpcId and ActorId; unlike the response
		/// type above, it has no Error or Message field.
		/// </summary>
		private static readonly MessageParser<C2MH_Test_Modify> _parser = new MessageParser<C2MH_Test_Modify>(() => (C2MH_Test_Modify)MessagePool.Instance.Fetch(typeof(C2MH_Test_Modify)));
		public static MessageParser<C2MH_Test_Modify> Parser { get { return _parser; } }
		private int rpcId_;
		public int RpcId { get { return this.rpcId_; } set { this.rpcId_ = value; } }
		private long actorId_;
		public long ActorId { get { return this.actorId_; } set { this.actorId_ = value; } }
		private int type_;
		public int Type { get { return this.type_; } set { this.type_ = value; } }
		private long value_;
		public long Value { get { return this.value_; } set { this.value_ = value; } }
		/// <summary>
		/// Example: Type 3, Value 100 and the other fields zero writes 08 03 10 64, four bytes,
		/// which MergeFrom reads back through cases 8 and 16.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
		    if (this.Type != 0)
		    {
		        output.WriteRawTag(8);
		        output.WriteInt32(this.Type);
		    }
		    if (this.Value != 0)
		    {
		        output.WriteRawTag(16);
		        output.WriteInt64(this.Value);
		    }
			if(this.RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
			if(this.ActorId != 0)
			{
				// 240, 5 encodes tag 752, which is field 94 as a varint and is read back under
				// case 752. ActorId is a long, so it is written with WriteInt64.
				output.WriteRawTag(240, 5);
				output.WriteInt64(this.ActorId);
			}
		}

		/// <summary>
		/// For the same example (Type 3, Value 100) this returns (1+1) + (1+1) = 4, equal to the
		/// bytes WriteTo writes.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if(this.RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(this.RpcId);
			}
			if(this.ActorId != 0)
			{
				// The 2 matches the two-byte tag 240, 5; a negative ActorId takes 10 value bytes.
				size += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			if(this.Type != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(this.Type);
			}
			if(this.Value != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(this.Value);
			}

			return size;
		}

		/// <summary>
		/// Resetting type_ and value_ before the loop makes a message whose fields are both zero
		/// decode to zeros, since WriteTo sends nothing for them.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
		    this.type_ = 0;
		    this.value_ = 0;
			this.rpcId_ = 0;
			this.actorId_ = 0;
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
				        this.Type = input.ReadInt32();
				        break;
				    }
                    case 16:
				    {
				        this.Value = input.ReadInt64();
				        break;
				    }
				    case 720:
				    {
				        this.RpcId = input.ReadInt32();
				        break;
				    }
				    // This class has no fields 91 or 92. 752 is field 94 as a varint, the same
				    // number that ActorId uses in the other messages below.
				    case 752:
				    {
				        this.ActorId = input.ReadInt64();
				        break;
				    }
				}
			}
		}
	}

    [Message(10392)]
    public partial class C2MH_Test_Modify_Gold : Google.Protobuf.IMessage, IActorMessage
    {
        /// <summary>
        /// Same layout as C2MH_Test_Modify, but with a single payload field, Gold, which is a long
        /// at field 1.
        /// </summary>
        private static readonly MessageParser<C2MH_Test_Modify_Gold> _parser = new MessageParser<C2MH_Test_Modify_Gold>(() => (C2MH_Test_Modify_Gold)MessagePool.Instance.Fetch(typeof(C2MH_Test_Modify_Gold)));
        public static MessageParser<C2MH_Test_Modify_Gold> Parser { get { return _parser; } }
        private int rpcId_;
        public int RpcId { get { return this.rpcId_; } set { this.rpcId_ = value; } }
        private long actorId_;
        public long ActorId { get { return this.actorId_; } set { this.actorId_ = value; } }
        private long gold_;
        public long Gold { get { return this.gold_; } set { this.gold_ = value; } }
        /// <summary>
        /// Gold uses WriteInt64, so a negative amount takes ten bytes; CalculateSize must keep
        /// using ComputeInt64Size to match this call.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (this.Gold != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt64(this.Gold);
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

        /// <summary>
        /// Example: Gold 1000, RpcId 7 and ActorId 0 gives (1+2) + (2+1) = 6, since 1000 needs two
        /// varint bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (this.RpcId != 0)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(this.RpcId);
            }
            if (this.ActorId != 0)
            {
                size += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
            }
            if (this.Gold != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(this.Gold);
            }

            return size;
        }

        /// <summary>
        /// Gold is read as a 64-bit varint. A sender that wrote field 1 as a 32-bit int still
        /// decodes correctly, because both use wire type 0 and negatives are sign-extended to the
        /// same ten bytes.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            this.gold_ = 0;
            this.rpcId_ = 0;
            this.actorId_ = 0;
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
                            this.Gold = input.ReadInt64();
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

    [Message(10393)]
    public partial class C2MH_Test_Modify_VipExp : Google.Protobuf.IMessage, IActorMessage
    {
        /// <summary>
        /// Exp is an int at field 1, so unlike Gold it is written with WriteInt32 and sized with
        /// ComputeInt32Size.
        /// </summary>
        private static readonly MessageParser<C2MH_Test_Modify_VipExp> _parser = new MessageParser<C2MH_Test_Modify_VipExp>(() => (C2MH_Test_Modify_VipExp)MessagePool.Instance.Fetch(typeof(C2MH_Test_Modify_VipExp)));
        public static MessageParser<C2MH_Test_Modify_VipExp> Parser { get { return _parser; } }
        private int rpcId_;
        public int RpcId { get { return this.rpcId_; } set { this.rpcId_ = value; } }
        private long actorId_;
        public long ActorId { get { return this.actorId_; } set { this.actorId_ = value; } }
        private int exp_;
        public int Exp { get { return this.exp_; } set { this.exp_ = value; } }
        /// <summary>
        /// Example: Exp 50 writes 08 32, two bytes, and with RpcId and ActorId at zero nothing else
        /// is written.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (this.Exp != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(this.Exp);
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

        /// <summary>
        /// For Exp 50 this returns 1 + 1 = 2; for Exp -1 it returns 1 + 10 = 11, because negative
        /// int32 values are sign-extended to ten bytes.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (this.RpcId != 0)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(this.RpcId);
            }
            if (this.ActorId != 0)
            {
                size += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
            }
            if (this.Exp != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(this.Exp);
            }

            return size;
        }

        /// <summary>
        /// The order of the resets does not matter, but every declared field must be reset, or a
        /// value from an earlier use could survive a message that omits it.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            this.exp_ = 0;
            this.rpcId_ = 0;
            this.actorId_ = 0;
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
                            this.Exp = input.ReadInt32();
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

    [Message(10394)]
    public partial class C2MH_Test_Modify_VipTime : Google.Protobuf.IMessage, IActorMessage
    {
        /// <summary>
        /// Time is an int at field 1. Apart from the property name and the attribute number, the
        /// encoding matches C2MH_Test_Modify_VipExp exactly, so bytes written by one would decode
        /// into the other.
        /// </summary>
        private static readonly MessageParser<C2MH_Test_Modify_VipTime> _parser = new MessageParser<C2MH_Test_Modify_VipTime>(() => (C2MH_Test_Modify_VipTime)MessagePool.Instance.Fetch(typeof(C2MH_Test_Modify_VipTime)));
        public static MessageParser<C2MH_Test_Modify_VipTime> Parser { get { return _parser; } }
        private int rpcId_;
        public int RpcId { get { return this.rpcId_; } set { this.rpcId_ = value; } }
        private long actorId_;
        public long ActorId { get { return this.actorId_; } set { this.actorId_ = value; } }
        private int time_;
        public int Time { get { return this.time_; } set { this.time_ = value; } }
        /// <summary>
        /// Writes Time, then RpcId, then ActorId. The reader does not depend on this order, since
        /// MergeFrom dispatches on each tag as it arrives.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (this.Time != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(this.Time);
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

        /// <summary>
        /// Each condition mirrors one in WriteTo; a field counted here but not written, or written
        /// but not counted, would make this result disagree with the bytes WriteTo produces.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (this.RpcId != 0)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(this.RpcId);
            }
            if (this.ActorId != 0)
            {
                size += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
            }
            if (this.Time != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(this.Time);
            }

            return size;
        }

        /// <summary>
        /// After decoding, a Time of zero cannot be told apart from an absent Time, since both
        /// leave time_ at 0.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            this.time_ = 0;
            this.rpcId_ = 0;
            this.actorId_ = 0;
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
                            this.Time = input.ReadInt32();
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

    [Message(10395)]
    public partial class M2C_Fish_BossComming : Google.Protobuf.IMessage, IActorMessage
    {
        /// <summary>
        /// FishId is an int at field 1. Like the two classes above, this message carries RpcId and
        /// ActorId at fields 90 and 94 and has no Error field.
        /// </summary>
        private static readonly MessageParser<M2C_Fish_BossComming> _parser = new MessageParser<M2C_Fish_BossComming>(() => (M2C_Fish_BossComming)MessagePool.Instance.Fetch(typeof(M2C_Fish_BossComming)));
        public static MessageParser<M2C_Fish_BossComming> Parser { get { return _parser; } }
        private int rpcId_;
        public int RpcId { get { return this.rpcId_; } set { this.rpcId_ = value; } }
        private long actorId_;
        public long ActorId { get { return this.actorId_; } set { this.actorId_ = value; } }
        private int fishId_;
        public int FishId { get { return this.fishId_; } set { this.fishId_ = value; } }
        /// <summary>
        /// Example: FishId 12 and ActorId 5 writes 08 0C F0 05 05, five bytes.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (this.FishId != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(this.FishId);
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

        /// <summary>
        /// For FishId 12 and ActorId 5 this gives (1+1) + (2+1) = 5, matching the five bytes
        /// WriteTo emits.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (this.RpcId != 0)
            {
                size += 2 + CodedOutputStream.ComputeInt32Size(this.RpcId);
            }
            if (this.ActorId != 0)
            {
                size += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
            }
            if (this.FishId != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(this.FishId);
            }

            return size;
        }

        /// <summary>
        /// Reading 08 0C F0 05 05 sets FishId to 12 under case 8 and ActorId to 5 under case 752,
        /// while RpcId stays 0 from the reset.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            this.fishId_ = 0;
            this.rpcId_ = 0;
            this.actorId_ = 0;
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
                            this.FishId = input.ReadInt32();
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
	[Message(10396)]
	public partial class C2M_Fish_Lock_Skill: Google.Protobuf.IMessage, IActorMapMessage
	{
		/// <summary>
		/// Implements IActorMapMessage rather than IActorMessage, but its fields and encoding
		/// follow the same scheme: LockMode at field 1, RpcId at 90 and ActorId at 94.
		/// </summary>
		private static readonly MessageParser<C2M_Fish_Lock_Skill> _parser = new MessageParser<C2M_Fish_Lock_Skill>(() => (C2M_Fish_Lock_Skill)MessagePool.Instance.Fetch(typeof(C2M_Fish_Lock_Skill)));
		public static MessageParser<C2M_Fish_Lock_Skill> Parser { get { return _parser; } }
		private int rpcId_;
		public int RpcId { get { return this.rpcId_; } set { this.rpcId_ = value; } }
		private long actorId_;
		public long ActorId { get { return this.actorId_; } set { this.actorId_ = value; } }
		private int lockMode_;
		public int LockMode { get { return this.lockMode_; } set { this.lockMode_ = value; } }
		/// <summary>
		/// LockMode 1 writes 08 01. A LockMode of 0 writes nothing, so the receiver cannot tell it
		/// from a message that never set the field.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
		    if (this.LockMode != 0)
		    {
		        output.WriteRawTag(8);
		        output.WriteInt32(this.LockMode);
		    }
			if(this.RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
			if(this.ActorId != 0)
			{
				output.WriteRawTag(240, 5);
				output.WriteInt64(this.ActorId);
			}
		}

		/// <summary>
		/// Returns 0 when all three fields are zero, and in that case WriteTo writes no bytes at
		/// all.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if(this.RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(this.RpcId);
			}
			if(this.ActorId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			if(this.LockMode != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(this.LockMode);
			}

			return size;
		}

		/// <summary>
		/// An empty input ends the loop at once, leaving all three fields at zero.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
		    this.lockMode_ = 0;
			this.rpcId_ = 0;
			this.actorId_ = 0;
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
				        this.LockMode = input.ReadInt32();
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

	[Message(10397)]
	public partial class M2C_Fish_Lock_Skill: Google.Protobuf.IMessage, IActorMessage
	{
		/// <summary>
		/// Adds RoleId, a long at field 1, and moves LockMode to field 2, so its payload tags
		/// differ from C2M_Fish_Lock_Skill even though both carry a LockMode.
		/// </summary>
		private static readonly MessageParser<M2C_Fish_Lock_Skill> _parser = new MessageParser<M2C_Fish_Lock_Skill>(() => (M2C_Fish_Lock_Skill)MessagePool.Instance.Fetch(typeof(M2C_Fish_Lock_Skill)));
		public static MessageParser<M2C_Fish_Lock_Skill> Parser { get { return _parser; } }
		private int rpcId_;
		public int RpcId { get { return this.rpcId_; } set { this.rpcId_ = value; } }
		private long actorId_;
		public long ActorId { get { return this.actorId_; } set { this.actorId_ = value; } }
		private long roleId_;
		public long RoleId { get { return this.roleId_; } set { this.roleId_ = value; } }
		private int lockMode_;
		public int LockMode { get { return this.lockMode_; } set { this.lockMode_ = value; } }
		/// <summary>
		/// RoleId uses tag 8 with WriteInt64, and LockMode uses tag 16 with WriteInt32;
		/// CalculateSize adds a one-byte tag for each.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
		    if (this.RoleId != 0)
		    {
		        output.WriteRawTag(8);
		        output.WriteInt64(this.RoleId);
		    }
		    if (this.LockMode != 0)
		    {
		        output.WriteRawTag(16);
		        output.WriteInt32(this.LockMode);
		    }
			if(this.RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
			if(this.ActorId != 0)
			{
				output.WriteRawTag(240, 5);
				output.WriteInt64(this.ActorId);
			}
		}

		/// <summary>
		/// Example: RoleId 1000, LockMode 2 and RpcId 3 gives (1+2) + (1+1) + (2+1) = 8.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if(this.RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(this.RpcId);
			}
			if(this.ActorId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			if(this.RoleId != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(this.RoleId);
			}
			if(this.LockMode != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(this.LockMode);
			}

			return size;
		}

		/// <summary>
		/// Case 16 maps to LockMode here, whereas in C2M_Fish_Lock_Skill LockMode is case 8, so
		/// decoding one type's bytes with the other's parser would put values into the wrong
		/// fields.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
		    this.roleId_ = 0;
		    this.lockMode_ = 0;
			this.rpcId_ = 0;
			this.actorId_ = 0;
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
				        this.RoleId = input.ReadInt64();
				        break;
				    }
                    case 16:
				    {
				        this.LockMode = input.ReadInt32();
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

	[Message(10398)]
	public partial class C2M_Fish_Lock_Skill_Fish: Google.Protobuf.IMessage, IActorMapMessage
	{
		/// <summary>
		/// InstanceFishId is a long at field 1 and LockMode an int at field 2, the same tags and
		/// value types as RoleId and LockMode in M2C_Fish_Lock_Skill.
		/// </summary>
		private static readonly MessageParser<C2M_Fish_Lock_Skill_Fish> _parser = new MessageParser<C2M_Fish_Lock_Skill_Fish>(() => (C2M_Fish_Lock_Skill_Fish)MessagePool.Instance.Fetch(typeof(C2M_Fish_Lock_Skill_Fish)));
		public static MessageParser<C2M_Fish_Lock_Skill_Fish> Parser { get { return _parser; } }
		private int rpcId_;
		public int RpcId { get { return this.rpcId_; } set { this.rpcId_ = value; } }
		private long actorId_;
		public long ActorId { get { return this.actorId_; } set { this.actorId_ = value; } }
		private long instanceFishId_;
		public long InstanceFishId { get { return this.instanceFishId_; } set { this.instanceFishId_ = value; } }
		private int lockMode_;
		public int LockMode { get { return this.lockMode_; } set { this.lockMode_ = value; } }
		/// <summary>
		/// If InstanceFishId and LockMode are both zero, they produce no bytes, and only RpcId and
		/// ActorId can appear.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
		    if (this.InstanceFishId != 0)
		    {
		        output.WriteRawTag(8);
		        output.WriteInt64(this.InstanceFishId);
		    }
		    if (this.LockMode != 0)
		    {
		        output.WriteRawTag(16);
		        output.WriteInt32(this.LockMode);
		    }
			if(this.RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
			if(this.ActorId != 0)
			{
				output.WriteRawTag(240, 5);
				output.WriteInt64(this.ActorId);
			}
		}

		/// <summary>
		/// Example: InstanceFishId 300, LockMode 1 and ActorId 9 gives (1+2) + (1+1) + (2+1) = 8.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if(this.RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(this.RpcId);
			}
			if(this.ActorId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			if(this.InstanceFishId != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(this.InstanceFishId);
			}
			if(this.LockMode != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(this.LockMode);
			}

			return size;
		}

		/// <summary>
		/// All four fields are reset first, so a message containing only the 752 tag decodes with
		/// InstanceFishId and LockMode at 0.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
		    this.instanceFishId_ = 0;
		    this.lockMode_ = 0;
			this.rpcId_ = 0;
			this.actorId_ = 0;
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
				        this.InstanceFishId = input.ReadInt64();
				        break;
				    }
                    case 16:
				    {
				        this.LockMode = input.ReadInt32();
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

	[Message(10399)]
	public partial class M2C_Fish_Lock_Skill_Fish: Google.Protobuf.IMessage, IActorMessage
	{
		/// <summary>
		/// Carries three payload fields: RoleId (field 1, long), InstanceFishId (field 2, long) and
		/// LockMode (field 3, int). LockMode's tag here is therefore 24, not the 8 or 16 it has in
		/// the other lock-skill types.
		/// </summary>
		private static readonly MessageParser<M2C_Fish_Lock_Skill_Fish> _parser = new MessageParser<M2C_Fish_Lock_Skill_Fish>(() => (M2C_Fish_Lock_Skill_Fish)MessagePool.Instance.Fetch(typeof(M2C_Fish_Lock_Skill_Fish)));
		public static MessageParser<M2C_Fish_Lock_Skill_Fish> Parser { get { return _parser; } }
		private int rpcId_;
		public int RpcId { get { return this.rpcId_; } set { this.rpcId_ = value; } }
		private long actorId_;
		public long ActorId { get { return this.actorId_; } set { this.actorId_ = value; } }
		private long roleId_;
		public long RoleId { get { return this.roleId_; } set { this.roleId_ = value; } }
		private long instanceFishId_;
		public long InstanceFishId { get { return this.instanceFishId_; } set { this.instanceFishId_ = value; } }
		private int lockMode_;
		public int LockMode { get { return this.lockMode_; } set { this.lockMode_ = value; } }
		/// <summary>
		/// Example: RoleId 7, InstanceFishId 8 and LockMode 1 writes 08 07 10 08 18 01, six bytes.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
		    if (this.RoleId != 0)
		    {
		        output.WriteRawTag(8);
		        output.WriteInt64(this.RoleId);
		    }
		    if (this.InstanceFishId != 0)
		    {
		        output.WriteRawTag(16);
		        output.WriteInt64(this.InstanceFishId);
		    }
		    if (this.LockMode != 0)
		    {
		        output.WriteRawTag(24);
		        output.WriteInt32(this.LockMode);
		    }
			if(this.RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(this.RpcId);
			}
			if(this.ActorId != 0)
			{
				output.WriteRawTag(240, 5);
				output.WriteInt64(this.ActorId);
			}
		}

		/// <summary>
		/// For the same values this returns (1+1) + (1+1) + (1+1) = 6. A new payload field needs
		/// its own term here, with a one-byte tag for field numbers up to 15.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if(this.RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(this.RpcId);
			}
			if(this.ActorId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(this.ActorId);
			}
			if(this.RoleId != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(this.RoleId);
			}
			if(this.InstanceFishId != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt64Size(this.InstanceFishId);
			}
			if(this.LockMode != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(this.LockMode);
			}

			return size;
		}

		/// <summary>
		/// Decoding those six bytes visits cases 8, 16 and 24 in turn, and RpcId and ActorId stay
		/// at the zeros set by the reset.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
		    this.roleId_ = 0;
		    this.instanceFishId_ = 0;
		    this.lockMode_ = 0;
			this.rpcId_ = 0;
			this.actorId_ = 0;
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
				        this.RoleId = input.ReadInt64();
				        break;
				    }
                    case 16:
				    {
				        this.InstanceFishId = input.ReadInt64();
				        break;
				    }
                    case 24:
				    {
				        this.LockMode = input.ReadInt32();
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
}
