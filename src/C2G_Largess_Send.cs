/*
 * Serializes and parses, in protobuf wire format, a request holding a long in field 1, an int in
 * field 2, a Password string in field 3, and the RpcId and ActorId header fields 90 and 94.
 * WriteTo skips every field that holds its default value, CalculateSize must count exactly those
 * same bytes, and MergeFrom clears all fields first because Parser fetches reused instances from
 * MessagePool.
 */
using ETModel;
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
    [ETModel.Message(10091)]
    public class C2G_Largess_Send : Google.Protobuf.IMessage, IActorRequest
    {
        private static readonly MessageParser<C2G_Largess_Send> _parser = new MessageParser<C2G_Largess_Send>(() => (C2G_Largess_Send)MessagePool.Instance.Fetch(typeof(C2G_Largess_Send)));

        public static MessageParser<C2G_Largess_Send> Parser { get { return _parser; } }

        private string password_ = "";

        public int RpcId { get; set; }

        public long ActorId { get; set; }

        public long Gold { get; set; }

        public int ReceivedId { get; set; }

        public string Password
        {
            get { return password_; }
            // Null is rejected by ProtoPreconditions.CheckNotNull, which throws
            // ArgumentNullException, so the Length tests in WriteTo and CalculateSize can rely on
            // a non-null string.
            set { password_ = ProtoPreconditions.CheckNotNull(value, "value"); }
        }

        public void WriteTo(CodedOutputStream output)
        {
            if (Gold != 0L)
            {
                output.WriteRawTag(8);
                output.WriteInt64(Gold);
            }
            if (ReceivedId != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(ReceivedId);
            }
            if (Password.Length != 0)
            {
                output.WriteRawTag(26);
                output.WriteString(Password);
            }
            if (RpcId != 0)
            {
                // The two bytes are the varint of tag 720: 208 carries the low seven bits, 80,
                // plus a continuation bit, and 5 adds 5 × 128 = 640. 720 is field 90 shifted left
                // by 3 with wire type 0.
                output.WriteRawTag(208, 5);
                output.WriteInt32(RpcId);
            }
            if (ActorId != 0L)
            {
                output.WriteRawTag(240, 5);
                output.WriteInt64(ActorId);
            }
        }

        public int CalculateSize()
        {
            int size = 0;
            if (RpcId != 0)
            {
                // Fields above 15 need a two-byte tag, so RpcId = 5 adds 2 + 1 = 3, which is the
                // number of bytes WriteTo emits for it.
                size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (ActorId != 0L)
            {
                size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
            }
            if (Gold != 0L)
            {
                size += 1 + CodedOutputStream.ComputeInt64Size(Gold);
            }
            if (ReceivedId != 0)
            {
                size += 1 + CodedOutputStream.ComputeInt32Size(ReceivedId);
            }
            if (Password.Length != 0)
            {
                size += 1 + CodedOutputStream.ComputeStringSize(Password);
            }
            return size;
        }

        public void MergeFrom(CodedInputStream input)
        {
            Gold = 0L;
            ReceivedId = 0;
            password_ = "";
            RpcId = 0;
            ActorId = 0L;
            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    case 8:
                        Gold = input.ReadInt64();
                        break;
                    case 16:
                        ReceivedId = input.ReadInt32();
                        break;
                    case 26:
                        Password = input.ReadString();
                        break;
                    case 720:
                        RpcId = input.ReadInt32();
                        break;
                    case 752:
                        ActorId = input.ReadInt64();
                        break;
                    default:
                        // Unknown field numbers are skipped rather than rejected.
                        input.SkipLastField();
                        break;
                }
            }
        }
    }
}
