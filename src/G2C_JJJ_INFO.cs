/*
 * Serializes and parses a response that holds three integers in fields 3, 4 and 5, together with
 * the RpcId, Error and Message header fields 90, 91 and 92. Every field equal to its default (0 or
 * an empty string) is left out of the output, so a reader gets 0 or "" back for it. MergeFrom
 * clears all six values before reading, because Parser hands out instances fetched from
 * MessagePool that may still hold data from a previous message.
 */
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
    [ETModel.Message(10084)]
	public class G2C_JJJ_INFO : Google.Protobuf.IMessage, IActorResponse
	{
        private static readonly MessageParser<G2C_JJJ_INFO> _parser = new MessageParser<G2C_JJJ_INFO>(() => (G2C_JJJ_INFO)MessagePool.Instance.Fetch(typeof(G2C_JJJ_INFO)));

        public static MessageParser<G2C_JJJ_INFO> Parser { get { return _parser; } }

        private string message_ = "";

        public int RpcId { get; set; }

        public int Error { get; set; }

        public string Message
        {
            get { return message_; }
            set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public int RemainedNum { get; set; }

        public int GoldLimit { get; set; }

        public int TotalNum { get; set; }

        public void WriteTo(CodedOutputStream output)
        {
            if (RemainedNum != 0)
            {
                // Tag 24 is field 3 with wire type 0 (3 × 8 + 0). Fields 1 and 2 are not used by
                // this type.
                output.WriteRawTag(24);
                output.WriteInt32(RemainedNum);
            }
            if (GoldLimit != 0)
            {
                output.WriteRawTag(32);
                output.WriteInt32(GoldLimit);
            }
            if (TotalNum != 0)
            {
                output.WriteRawTag(40);
                output.WriteInt32(TotalNum);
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
                // The varint 226, 5 equals 98 + 5 × 128 = 738, which is field 92 with wire type 2,
                // so the string is written with a length prefix.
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
                // ComputeStringSize counts the length prefix plus the UTF-8 bytes, so a
                // 3-character ASCII message gives 2 + (1 + 3) = 6.
                size += 2 + CodedOutputStream.ComputeStringSize(Message);
            }
            if (RemainedNum != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(RemainedNum);
            }
            if (GoldLimit != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(GoldLimit);
            }
            if (TotalNum != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(TotalNum);
            }
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            RemainedNum = 0;
            GoldLimit = 0;
            TotalNum = 0;
            RpcId = 0;
            Error = 0;
            message_ = "";
            uint tag;
            // ReadTag returns 0 at the end of the input, which ends the loop. An empty input
            // leaves every field at the defaults set above.
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 24:
                        RemainedNum = input.ReadInt32();
                        break;
                    case 32:
                        GoldLimit = input.ReadInt32();
                        break;
                    case 40:
                        TotalNum = input.ReadInt32();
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
