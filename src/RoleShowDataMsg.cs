/*
 * Holds one role's display data as a protobuf message of eleven scalar fields, encoded and decoded
 * by hand-written methods. WriteTo emits each field that differs from its default, tagged with its
 * field number and wire type. CalculateSize has to add up exactly the bytes WriteTo emits, so the
 * two must change together. MergeFrom first resets every field, then reads tags until the stream
 * ends, so a decoded instance holds only what that stream carried. Instances used for parsing come
 * from MessagePool through Parser.
 */
using Google.Protobuf;
using pb = global::Google.Protobuf;

namespace ETHotfix
{
    /// <summary>
    /// Implements both Google.Protobuf.IMessage and the framework IMessage; on the wire the fields
    /// use numbers 1 to 11 in the order they are declared here.
    /// </summary>
    [ETModel.Message(10023)]
    public class RoleShowDataMsg : Google.Protobuf.IMessage, IMessage
    {
        private long id_;

        /// <summary>
        /// String fields start as empty rather than null, because WriteTo and CalculateSize read
        /// Length without a null check and the setters reject null.
        /// </summary>
        private string icon_ = "";

        private string name_ = "";

        private int vip_;

        private long gold_;

        private string country_ = "";

        private int agentId_;

        private int yumao_;

        private bool isRobot_;

        private int superAgentId_;

        private bool isNiming_;

        public static MessageParser<RoleShowDataMsg> Parser { get { return _parser; } }

        /// <summary>
        /// The parsing factory takes its instance from MessagePool.Instance instead of constructing
        /// one, so a parsed message may be an object used before; MergeFrom's reset keeps earlier
        /// values from surviving into it.
        /// </summary>
        private static readonly MessageParser<RoleShowDataMsg> _parser = new MessageParser<RoleShowDataMsg>(() => (RoleShowDataMsg)MessagePool.Instance.Fetch(typeof(RoleShowDataMsg)));

        public long Id
        {
            get { return id_; }
            set
            {
                id_ = value;
            }
        }

        public string Icon
        {
            get { return icon_; }
            set
            {
                // CheckNotNull throws ArgumentNullException on null, which keeps the non-null rule
                // that the serializing methods depend on.
                icon_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        public string Name
        {
            get { return name_; }
            set
            {
                name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        public int Vip
        {
            get { return vip_; }
            set
            {
                vip_ = value;
            }
        }

        public long Gold
        {
            get { return gold_; }
            set
            {
                gold_ = value;
            }
        }

        public string Country
        {
            get { return country_; }
            set
            {
                country_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        public int AgentId
        {
            get { return agentId_; }
            set
            {
                agentId_ = value;
            }
        }

        public int Yumao
        {
            get { return yumao_; }
            set
            {
                yumao_ = value;
            }
        }

        public bool IsRobot
        {
            get { return isRobot_; }
            set
            {
                isRobot_ = value;
            }
        }

        public int SuperAgentId
        {
            get { return superAgentId_; }
            set
            {
                superAgentId_ = value;
            }
        }

        public bool IsNiming
        {
            get { return isNiming_; }
            set
            {
                isNiming_ = value;
            }
        }


        /// <summary>
        /// Writes fields in ascending field-number order, each as a one-byte tag (field number
        /// shifted left by three, ORed with the wire type) followed by the value; for example Id =
        /// 300 gives tag 8, then the varint bytes 0xAC 0x02. Fields at their default are skipped,
        /// as proto3 expects, and MergeFrom's reset turns them back into defaults on the reading
        /// side.
        /// </summary>
        public void WriteTo(pb::CodedOutputStream output)
        {
            if (Id != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(Id);
            }
            // Tag 18 is field 2 with wire type 2, so WriteString puts a varint byte length before
            // the UTF-8 bytes.
            if (Icon.Length != 0)
            {
                output.WriteRawTag(18);
                output.WriteString(Icon);
            }
            if (Name.Length != 0)
            {
                output.WriteRawTag(26);
                output.WriteString(Name);
            }
            if (Vip != 0)
            {
                output.WriteRawTag(32);
                output.WriteInt32(Vip);
            }
            if (Gold != 0L)
            {
                output.WriteRawTag(40);
                output.WriteInt64(Gold);
            }
            if (Country.Length != 0)
            {
                output.WriteRawTag(50);
                output.WriteString(Country);
            }
            if (AgentId != 0)
            {
                output.WriteRawTag(56);
                output.WriteInt32(AgentId);
            }
            if (Yumao != 0)
            {
                output.WriteRawTag(64);
                output.WriteInt32(Yumao);
            }
            if (IsRobot != false)
            {
                output.WriteRawTag(72);
                output.WriteBool(IsRobot);
            }
            if (SuperAgentId != 0)
            {
                output.WriteRawTag(80);
                output.WriteInt32(SuperAgentId);
            }
            if (IsNiming != false)
            {
                output.WriteRawTag(88);
                output.WriteBool(IsNiming);
            }

        }

        /// <summary>
        /// Each present field adds 1 for its single-byte tag plus the encoded size of its value. A
        /// negative Vip, AgentId, Yumao or SuperAgentId is sign-extended to a ten-byte varint, so
        /// Vip = -1 adds 11.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (Id != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(Id);
            }
            if (Icon.Length != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Icon);
            }
            if (Name.Length != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
            }
            if (Vip != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Vip);
            }
            if (Gold != 0L)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt64Size(Gold);
            }
            if (Country.Length != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeStringSize(Country);
            }
            if (AgentId != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(AgentId);
            }
            if (Yumao != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(Yumao);
            }
            if (IsRobot != false)
            {
                // A bool always encodes as one varint byte, so tag plus value is 2 without calling
                // a size helper.
                size += 1 + 1;
            }
            if (SuperAgentId != 0)
            {
                size += 1 + pb::CodedOutputStream.ComputeInt32Size(SuperAgentId);
            }
            if (IsNiming != false)
            {
                size += 1 + 1;
            }

            return size;
        }


        /// <summary>
        /// Resets every field to its initial value before reading, so this replaces the contents
        /// rather than merging into them; a field missing from the input ends at zero, false or
        /// empty. ReadTag returns 0 at the end of input, which stops the loop.
        /// </summary>
        public void MergeFrom(pb::CodedInputStream input)
        {
            id_ = default;
            icon_ = "";
            name_ = "";
            vip_ = default;
            gold_ = default;
            country_ = "";
            agentId_ = default;
            yumao_ = default;
            isRobot_ = default;
            superAgentId_ = default;
            isNiming_ = default;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    // Unknown tags are skipped rather than rejected, and that includes a known
                    // field number arriving with an unexpected wire type.
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            Id = input.ReadInt64();
                            break;
                        }
                    case 18:
                        {
                            Icon = input.ReadString();
                            break;
                        }
                    case 26:
                        {
                            Name = input.ReadString();
                            break;
                        }
                    case 32:
                        {
                            Vip = input.ReadInt32();
                            break;
                        }
                    case 40:
                        {
                            Gold = input.ReadInt64();
                            break;
                        }
                    case 50:
                        {
                            Country = input.ReadString();
                            break;
                        }
                    case 56:
                        {
                            AgentId = input.ReadInt32();
                            break;
                        }
                    case 64:
                        {
                            Yumao = input.ReadInt32();
                            break;
                        }
                    case 72:
                        {
                            IsRobot = input.ReadBool();
                            break;
                        }
                    case 80:
                        {
                            SuperAgentId = input.ReadInt32();
                            break;
                        }
                    case 88:
                        {
                            IsNiming = input.ReadBool();
                            break;
                        }
                }
            }
        }
    }
}
