/*
 * Declares a protobuf reply that carries a list of records, and the record message itself with
 * Name, Type, Gold and Rate. The reply writes its list under field 1 through a message codec,
 * which nests each record's own WriteTo output behind a length prefix; the reply's CalculateSize
 * relies on each record's CalculateSize for that prefix. When the reply is read again, MergeFrom
 * first hands every record it still holds to MessagePool.Recycle and clears the list. The codec
 * then parses new records through the record's Parser, which also fetches instances from
 * MessagePool.
 */
using ETModel;
using FairyGUI;
using Google.Protobuf;
using Google.Protobuf.Collections;
using UnityEngine;

namespace ETHotfix
{
    [MessageAttribute(10460)]
    public class MH2C_GiftBag_Discount_Record : Google.Protobuf.IMessage, IActorResponse, IResponse, IMessage
    {
        private static readonly MessageParser<MH2C_GiftBag_Discount_Record> _parser =
            new MessageParser<MH2C_GiftBag_Discount_Record>(() => (MH2C_GiftBag_Discount_Record)MessagePool.Instance.Fetch(typeof(MH2C_GiftBag_Discount_Record)));

        /// <summary>
        /// Tag 10 is field 1 with wire type 2, and the codec parses each entry with
        /// M_GiftBag_Discount_Record.Parser.
        /// </summary>
        private static readonly FieldCodec<M_GiftBag_Discount_Record> _repeated_info_codec =
            FieldCodec.ForMessage(10u, M_GiftBag_Discount_Record.Parser);

        private int rpcId_;
        private int error_;
        private string message_ = "";
        private RepeatedField<M_GiftBag_Discount_Record> info_ = new RepeatedField<M_GiftBag_Discount_Record>();

        public static MessageParser<MH2C_GiftBag_Discount_Record> Parser { get { return _parser; } }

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

        public RepeatedField<M_GiftBag_Discount_Record> Info
        {
            get { return info_; }
            set { info_ = value; }
        }

        public void WriteTo(CodedOutputStream output)
        {
            // Each record is written as its own tag-10 entry followed by its length and bytes, so
            // a list of three records writes three entries; an empty list writes nothing.
            info_.WriteTo(output, _repeated_info_codec);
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
            // For each record the codec counts one tag byte, the varint of the record's size, and
            // the record's own CalculateSize result.
            size += info_.CalculateSize(_repeated_info_codec);
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            // Records still in the list are handed to MessagePool.Recycle before Clear, so any
            // reference taken from Info before this call points to an object that has been given
            // back to the pool.
            for (int i = 0; i < info_.Count; i++)
            {
                MessagePool.Instance.Recycle(info_[i]);
            }
            info_.Clear();
            rpcId_ = 0;
            error_ = 0;
            message_ = "";
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Each tag-10 occurrence adds one record, and the list keeps the order in
                    // which the records arrive.
                    case 10:
                        info_.AddEntriesFrom(input, _repeated_info_codec);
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
    /// Record message: Name is field 1 as a string, and Type, Gold and Rate are fields 2 to 4 as
    /// varints, all with one-byte tags.
    /// </summary>
    [MessageAttribute(10461)]
    public class M_GiftBag_Discount_Record : Google.Protobuf.IMessage, IMessage
    {
        private static readonly MessageParser<M_GiftBag_Discount_Record> _parser =
            new MessageParser<M_GiftBag_Discount_Record>(() => (M_GiftBag_Discount_Record)MessagePool.Instance.Fetch(typeof(M_GiftBag_Discount_Record)));

        private string name_ = "";
        private int type_;
        private long gold_;
        private int rate_;

        public static MessageParser<M_GiftBag_Discount_Record> Parser { get { return _parser; } }

        public string Name
        {
            get { return name_; }
            // CheckNotNull throws ArgumentNullException on null, so Name.Length in WriteTo and
            // CalculateSize is always readable.
            set { name_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public int Type
        {
            get { return type_; }
            set { type_ = value; }
        }

        public long Gold
        {
            get { return gold_; }
            set { gold_ = value; }
        }

        public int Rate
        {
            get { return rate_; }
            set { rate_ = value; }
        }

        /// <summary>
        /// Example: Name "ab" and Rate 5 write tag 10, length 2 and the two characters, then tag 32
        /// and the value 5, for 6 bytes. Type and Gold are skipped while zero.
        /// </summary>
        public void WriteTo(CodedOutputStream output)
        {
            if (Name.Length != 0)
            {
                output.WriteRawTag(10);
                output.WriteString(Name);
            }
            if (Type != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(Type);
            }
            if (Gold != 0L)
            {
                output.WriteRawTag(24);
                output.WriteInt64(Gold);
            }
            if (Rate != 0)
            {
                output.WriteRawTag(32);
                output.WriteInt32(Rate);
            }
        }

        /// <summary>
        /// ComputeStringSize includes the length prefix: for Name "ab" that is 1 + 2 = 3, and the
        /// tag byte makes it 4.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (Name.Length != 0)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(Name);
            }
            if (Type != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(Type);
            }
            if (Gold != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
            }
            if (Rate != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(Rate);
            }
            return size;
        }

        /// <summary>
        /// All four fields are reset first, so a record fetched from the pool does not keep a Name
        /// or amounts from its last use.
        /// </summary>
        public void MergeFrom(CodedInputStream input)
        {
            name_ = "";
            type_ = 0;
            gold_ = 0L;
            rate_ = 0;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 10:
                        Name = input.ReadString();
                        break;
                    case 16:
                        Type = input.ReadInt32();
                        break;
                    case 24:
                        Gold = input.ReadInt64();
                        break;
                    case 32:
                        Rate = input.ReadInt32();
                        break;
                    default:
                        input.SkipLastField();
                        break;
                }
            }
        }
    }
}
