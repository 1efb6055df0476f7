/*
 * Declares two request and response pairs of protobuf wire messages. The first request carries
 * only RpcId and ActorId; its reply returns a list of int values in Types_ along with RpcId, Error
 * and Message. The second request adds a single Type, and its reply returns a Gold amount. Each
 * class follows the same contract: WriteTo emits only non-zero or non-empty fields, CalculateSize
 * must return exactly the byte count WriteTo writes, and MergeFrom resets all fields and then
 * reads tags until the input ends, skipping tags it does not know. The static Parser of each class
 * takes instances from MessagePool before MergeFrom fills them.
 */
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
    /// <summary>
    /// Holds RpcId in field 90 and ActorId in field 91, both as varints behind two-byte tags.
    /// </summary>
    [MessageAttribute(10464)]
    public class C2MH_DailyReward_Tip_Info : Google.Protobuf.IMessage, IActorRequest, IRequest, IMessage
    {
        /// <summary>
        /// The factory fetches an instance from MessagePool instead of constructing one; MergeFrom
        /// then overwrites whatever that instance held.
        /// </summary>
        private static readonly MessageParser<C2MH_DailyReward_Tip_Info> _parser =
            new MessageParser<C2MH_DailyReward_Tip_Info>(() => (C2MH_DailyReward_Tip_Info)MessagePool.Instance.Fetch(typeof(C2MH_DailyReward_Tip_Info)));

        private int rpcId_;
        private long actorId_;

        public static MessageParser<C2MH_DailyReward_Tip_Info> Parser { get { return _parser; } }

        public int RpcId
        {
            get { return rpcId_; }
            set { rpcId_ = value; }
        }

        public long ActorId
        {
            get { return actorId_; }
            set { actorId_ = value; }
        }

        /// <summary>
        /// Zero values are not sent, so a request with RpcId 0 and ActorId 0 encodes to zero bytes
        /// and reads back as zeros.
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

        /// <summary>
        /// Example: RpcId 1 and ActorId 1 give (2 + 1) + (2 + 1) = 6 bytes.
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

        /// <summary>
        /// Both fields are cleared first, so the result reflects only this input and not an earlier
        /// use of a pooled object.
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
                    case 720:
                        RpcId = input.ReadInt32();
                        break;
                    case 728:
                        ActorId = input.ReadInt64();
                        break;
                    // Unknown tags are skipped, so extra fields in the input do not stop parsing.
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Reply with a repeated int32 in field 1, plus RpcId, Error and Message in fields 90 to 92.
    /// </summary>
    [MessageAttribute(10465)]
    public class MH2C_DailyReward_Tip_Info : Google.Protobuf.IMessage, IActorResponse, IResponse, IMessage
    {
        private static readonly MessageParser<MH2C_DailyReward_Tip_Info> _parser =
            new MessageParser<MH2C_DailyReward_Tip_Info>(() => (MH2C_DailyReward_Tip_Info)MessagePool.Instance.Fetch(typeof(MH2C_DailyReward_Tip_Info)));

        /// <summary>
        /// The codec is built with tag 10, which is field 1 with wire type 2, so the list is
        /// written packed: one tag, one length, then each value as a varint.
        /// </summary>
        private static readonly FieldCodec<int> _repeated_types_codec = FieldCodec.ForInt32(10u);

        private int rpcId_;
        private int error_;
        private string message_ = "";
        /// <summary>
        /// Starts as an empty list, so an unfilled reply writes no bytes for it.
        /// </summary>
        private RepeatedField<int> types_ = new RepeatedField<int>();

        public static MessageParser<MH2C_DailyReward_Tip_Info> Parser { get { return _parser; } }

        public int RpcId
        {
            get { return rpcId_; }
            set { rpcId_ = value; }
        }

        public int Error
        {
            get { return error_; }
            set { error_ = value; }
        }

        public string Message
        {
            get { return message_; }
            set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        /// <summary>
        /// The setter stores the caller's list object itself, so later changes the caller makes to
        /// that list show up in this message.
        /// </summary>
        public RepeatedField<int> Types_
        {
            get { return types_; }
            set { types_ = value; }
        }

        /// <summary>
        /// The list is written first because its field number 1 is the lowest, and an empty list
        /// writes nothing. Example: values 1 and 300 produce tag 10, length 3, then one byte for 1
        /// and two bytes for 300.
        /// </summary>
        public void WriteTo(CodedOutputStream output)
        {
            types_.WriteTo(output, _repeated_types_codec);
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
        /// The list size comes from the same codec, so it includes the tag and length prefix. For
        /// values 1 and 300 that is 1 + 1 + 3 = 5, and it is 0 for an empty list.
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
            size += types_.CalculateSize(_repeated_types_codec);
            return size;
        }

        /// <summary>
        /// Clear empties the list kept from an earlier use before new entries are appended.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            types_.Clear();
            rpcId_ = 0;
            error_ = 0;
            message_ = "";
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Tag 8 (field 1 as single unpacked varints) and tag 10 (the packed form) both
                    // feed the same list, so either encoding is accepted. AddEntriesFrom appends,
                    // so several occurrences accumulate in arrival order.
                    case 8:
                    case 10:
                        types_.AddEntriesFrom(input, _repeated_types_codec);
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
    /// Request that adds Type in field 1 to the RpcId and ActorId fields.
    /// </summary>
    [MessageAttribute(10466)]
    public class C2MH_DailyReward_Tip_Get : Google.Protobuf.IMessage, IActorRequest, IRequest, IMessage
    {
        private static readonly MessageParser<C2MH_DailyReward_Tip_Get> _parser =
            new MessageParser<C2MH_DailyReward_Tip_Get>(() => (C2MH_DailyReward_Tip_Get)MessagePool.Instance.Fetch(typeof(C2MH_DailyReward_Tip_Get)));

        private int rpcId_;
        private long actorId_;
        private int type_;

        public static MessageParser<C2MH_DailyReward_Tip_Get> Parser { get { return _parser; } }

        public int RpcId
        {
            get { return rpcId_; }
            set { rpcId_ = value; }
        }

        public long ActorId
        {
            get { return actorId_; }
            set { actorId_ = value; }
        }

        public int Type
        {
            get { return type_; }
            set { type_ = value; }
        }

        /// <summary>
        /// Type is written first with a one-byte tag 8. A Type of 0 is not sent and reads back as
        /// 0, so a receiver cannot tell 0 apart from an absent value.
        /// </summary>
        public void WriteTo(CodedOutputStream output)
        {
            if (Type != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt32(Type);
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
        /// Example: Type 3, RpcId 1 and ActorId 0 give (1 + 1) + (2 + 1) = 5 bytes; ActorId adds
        /// nothing while it is zero.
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
            if (Type != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(Type);
            }
            return size;
        }

        /// <summary>
        /// All three fields are reset before reading, so fields missing from the input come back as
        /// zero.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            type_ = 0;
            rpcId_ = 0;
            actorId_ = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        Type = input.ReadInt32();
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
    /// Reply that carries Gold as an int64 in field 1, alongside RpcId, Error and Message.
    /// </summary>
    [MessageAttribute(10467)]
    public class MH2C_DailyReward_Tip_Get : Google.Protobuf.IMessage, IActorResponse, IResponse, IMessage
    {
        private static readonly MessageParser<MH2C_DailyReward_Tip_Get> _parser =
            new MessageParser<MH2C_DailyReward_Tip_Get>(() => (MH2C_DailyReward_Tip_Get)MessagePool.Instance.Fetch(typeof(MH2C_DailyReward_Tip_Get)));

        private int rpcId_;
        private int error_;
        private string message_ = "";
        private long gold_;

        public static MessageParser<MH2C_DailyReward_Tip_Get> Parser { get { return _parser; } }

        public int RpcId
        {
            get { return rpcId_; }
            set { rpcId_ = value; }
        }

        public int Error
        {
            get { return error_; }
            set { error_ = value; }
        }

        public string Message
        {
            get { return message_; }
            set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public long Gold
        {
            get { return gold_; }
            set { gold_ = value; }
        }

        /// <summary>
        /// A Gold of 0 is omitted, so zero and absent encode the same way. A negative Gold is
        /// written as a 10-byte varint.
        /// </summary>
        public void WriteTo(CodedOutputStream output)
        {
            if (Gold != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(Gold);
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
        /// Example: Gold 1000 needs 2 varint bytes (1000 is at least 128 and below 16384) plus a
        /// one-byte tag, which is 3; an Error of 5 adds 2 + 1 = 3 more.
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
            return size;
        }

        /// <summary>
        /// Resets Gold, RpcId, Error and Message before the read loop, so a pooled instance does
        /// not carry over an old amount.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            gold_ = 0L;
            rpcId_ = 0;
            error_ = 0;
            message_ = "";
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        Gold = input.ReadInt64();
                        break;
                    case 720:
                        RpcId = input.ReadInt32();
                        break;
                    case 728:
                        Error = input.ReadInt32();
                        break;
                    // Tag 738 is field 92 with wire type 2, so ReadString reads a length prefix
                    // and then that many UTF-8 bytes.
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
